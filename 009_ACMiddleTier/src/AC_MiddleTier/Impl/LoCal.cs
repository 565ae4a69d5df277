/*
 * Runs and stores the LO power calibration of one source module in two bands, high and low, each
 * with its own DAC table and its own status record. Perform starts a band through the hardware
 * controller, and SetCalCompletStatus, called when the hardware answers, either chains the low
 * band after a good high band or reports the final status. The band being run decides which status
 * record LogStatus updates and which start sub-status StartBand sends. SaveCal writes the loaded
 * tables as XML under a HardwareCal header. LoadCal reads such a file back and pushes each band
 * found to the DSP, one band at a time.
 */
using System;
using System.Xml;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using RalleRa;
using VNAException = AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// LO power calibration of one internal source (or of the modular BB module), in a high and a
    /// low band. Each band holds its DAC table (LO_CAL_STRUCT) as loaded to the DSP, and its own
    /// status: the high band's is the base CalInfo.
    /// </summary>
    [Serializable]
    internal class LoCal : BaseHardwareCal, ILoCal
    {
        /// <summary>
        /// Fixed for the object's life; it picks the DSP module code, the cal name sent to the
        /// controller and the CalType tag required in files.
        /// </summary>
        private readonly MTEnum.LOCalModuleType moduleType;
        /// <summary>
        /// Status of the low band only; the high band's status is the base CalInfo, so the two
        /// bands never share a record.
        /// </summary>
        private HardwareCalStatus lowBandCalInfo = new HardwareCalStatus();
        private DspConst.LO_CAL_STRUCT highLoadedCal;
        private DspConst.LO_CAL_STRUCT lowLoadedCal;
        /// <summary>
        /// The band that was asked for, which may be FullBand; only Perform sets it.
        /// </summary>
        private MTEnum.HardwareCalBand calBandPerform = MTEnum.HardwareCalBand.HighBand;
        /// <summary>
        /// The band running right now, always HighBand or LowBand; it steers LogStatus and the
        /// FullBand chaining.
        /// </summary>
        private MTEnum.HardwareCalBand currentCalBandPerform = MTEnum.HardwareCalBand.HighBand;
        private MTEnum.PowerMeterChannel highBandPowerMeterChannel = MTEnum.PowerMeterChannel.ChannelA;
        private MTEnum.PowerMeterChannel lowBandPowerMeterChannel = MTEnum.PowerMeterChannel.ChannelA;
        /// <summary>
        /// One start object is reused for every run; StartBand overwrites only its SubStatus before
        /// each start.
        /// </summary>
        private GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE, DspConst.LO_CAL_MODULE_TYPE> genericStart;

        /// <summary>
        /// Subscribers are left out of serialization, so a serialized cal carries no handlers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.HardwareCalBand>> CurrentCalBandPerformChangeEvent;
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;

        public LoCal(IIHardwareCalController ctrl, MTEnum.LOCalModuleType type) : base(ctrl)
        {
            moduleType = type;
            highLoadedCal = CreateLoCalStruct();
            lowLoadedCal = CreateLoCalStruct();
            // Starts on channel A, high band; the module code is MOD_BB for ModularBB and VS for
            // every other module type.
            genericStart = new GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE, DspConst.LO_CAL_MODULE_TYPE>(
                DspConst.START_FUNCTION.START_LO_CAL_STATE, DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE.LO_CHAN_A_HIGH_BAND_CONNECT,
                type == MTEnum.LOCalModuleType.ModularBB ? DspConst.LO_CAL_MODULE_TYPE.LO_CAL_MOD_BB : DspConst.LO_CAL_MODULE_TYPE.LO_CAL_VS);
        }

        /// <summary>
        /// The start the action classes send: the LO cal state, the power meter channel and band,
        /// and the module.
        /// </summary>
        internal GenericStartThreeParam<DspConst.START_FUNCTION, DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE, DspConst.LO_CAL_MODULE_TYPE> GenericStart
        {
            get { return genericStart; }
        }

        internal override void InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type)
        {
            // No event is raised when nothing subscribes.
            if (PowerMeterErrorEvent != null)
            {
                PowerMeterErrorEvent(this, new TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>(error, type));
            }
        }

        internal MTEnum.LOCalModuleType ModuleType
        {
            get { return moduleType; }
        }

        internal DspConst.LO_CAL_STRUCT HighLoadedCal
        {
            get { return highLoadedCal; }
            set { highLoadedCal = value; }
        }

        internal DspConst.LO_CAL_STRUCT LowLoadedCal
        {
            get { return lowLoadedCal; }
            set { lowLoadedCal = value; }
        }

        private MTEnum.HardwareCalEnum CalName
        {
            // Names the cal to the hardware controller both when starting a run and when loading a
            // table.
            get { return moduleType == MTEnum.LOCalModuleType.ModularBB ? MTEnum.HardwareCalEnum.ModularBBLOCal : MTEnum.HardwareCalEnum.LOCal; }
        }

        private string CalType
        {
            // Written as the header's CalType on save; LoadCal(string) rejects any file whose
            // CalType differs, so a ModularBB file never loads into a source cal.
            get { return moduleType == MTEnum.LOCalModuleType.ModularBB ? "ModularBBLOCal" : "LOCal"; }
        }

        #region ILoCal Members

        public MTEnum.PowerMeterChannel HighBandPowerMeterChannel
        {
            get { return highBandPowerMeterChannel; }
            set { highBandPowerMeterChannel = value; }
        }

        public MTEnum.PowerMeterChannel LowBandPowerMeterChannel
        {
            get { return lowBandPowerMeterChannel; }
            set { lowBandPowerMeterChannel = value; }
        }

        public MTEnum.HardwareCalBand CalBandPerform
        {
            get { return calBandPerform; }
        }

        public MTEnum.HardwareCalBand CurrentCalBandPerform
        {
            get { return currentCalBandPerform; }
            // Private so that every band change goes through here and raises
            // CurrentCalBandPerformChangeEvent.
            private set
            {
                currentCalBandPerform = value;
                if (CurrentCalBandPerformChangeEvent != null)
                {
                    CurrentCalBandPerformChangeEvent(this, new OneParamEventArg<MTEnum.HardwareCalBand>(value));
                }
            }
        }

        public IHardwareCalStatus HighBandCalInfo
        {
            get { return CalInfo; }
        }

        public IHardwareCalStatus LowBandCalInfo
        {
            get { return lowBandCalInfo; }
        }

        public bool AnyLOCalExistsForSource()
        {
            // True when either band has a cal, even if the other band never ran or failed.
            return CalInfo.CalExist || lowBandCalInfo.CalExist;
        }

        public override void Perform()
        {
            // With no band given, only the high band runs.
            Perform(MTEnum.HardwareCalBand.HighBand);
        }

        /// <summary>
        /// Starts the cal of one band (a full band starts with the high band, the low band follows
        /// when it completes). The outcome comes only through CalStatusEvent and
        /// CalCompleteAutoEvent.
        /// </summary>
        public void Perform(MTEnum.HardwareCalBand band)
        {
            calBandPerform = band;
            // Reset before the start so that waiters block until this run, not an earlier one,
            // completes.
            CalCompleteAutoEvent.Reset();
            PercentageComplete = 0;
            // FullBand and HighBand both start with the high band; for FullBand the low band
            // follows from SetCalCompletStatus.
            StartBand(band == MTEnum.HardwareCalBand.LowBand ? MTEnum.HardwareCalBand.LowBand : MTEnum.HardwareCalBand.HighBand);
        }

        private void StartBand(MTEnum.HardwareCalBand band)
        {
            CurrentCalBandPerform = band;
            bool high = band != MTEnum.HardwareCalBand.LowBand;
            // Any channel other than ChannelB counts as channel A.
            bool chanA = (high ? highBandPowerMeterChannel : lowBandPowerMeterChannel) != MTEnum.PowerMeterChannel.ChannelB;
            if (chanA)
            {
                genericStart.SubStatus = high ? DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE.LO_CHAN_A_HIGH_BAND_CONNECT : DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE.LO_CHAN_A_LOW_BAND_CONNECT;
            }
            else
            {
                genericStart.SubStatus = high ? DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE.LO_CHAN_B_HIGH_BAND_CONNECT : DspConst.LO_CAL_POWER_METER_CHANNEL_TYPE.LO_CHAN_B_LOW_BAND_CONNECT;
            }
            // The stamp is taken at the start; on success LogStatus turns this same stamp into the
            // band's TimeStamp.
            BandCalInfo(band).DspTimeStamp = new TimeStamp(DateTime.Now);
            HardwareController.Perform(DspConst.START_FUNCTION.START_LO_CAL_STATE, this, CalName);
        }

        private HardwareCalStatus BandCalInfo(MTEnum.HardwareCalBand band)
        {
            // Any band other than LowBand, FullBand included, maps to the high band's record in
            // the base class.
            return band == MTEnum.HardwareCalBand.LowBand ? lowBandCalInfo : InternalCalInfo;
        }

        /// <summary>
        /// A full band cal goes on with the low band once the high band is done.
        /// </summary>
        public override void SetCalCompletStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            // Logged before chaining, so a good high band is marked as existing even while the low
            // band is still to run.
            LogStatus(arg.Arg1);
            if (arg.Arg1 == MTEnum.CalStatus.OK && calBandPerform == MTEnum.HardwareCalBand.FullBand &&
                currentCalBandPerform == MTEnum.HardwareCalBand.HighBand)
            {
                // The status is not sent here, so listeners get one status for the whole FullBand
                // run; a failed high band sends its failure and the low band never starts.
                StartBand(MTEnum.HardwareCalBand.LowBand);
                return;
            }
            SendCalStatus(arg);
        }

        public override void LogStatus(MTEnum.CalStatus status)
        {
            HardwareCalStatus info = BandCalInfo(currentCalBandPerform);
            info.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.OK)
            {
                ITimeStamp t = info.DspTimeStamp;
                // Built field by field from the stamp set in StartBand; DateTime throws if any
                // field is outside its range.
                info.TimeStamp = new DateTime((int)t.Year, (int)t.Month, (int)t.Date, (int)t.Hour, (int)t.Minute, (int)t.Second);
                info.CalExist = true;
                MtELWrapper.WriteInfoToServiceLog("LO Cal (" + currentCalBandPerform + ") Completed on " + info.TimeStamp.ToString());
            }
            else
            {
                // On failure CalExist and TimeStamp keep their earlier values; only
                // LastCalPerformStatus changes.
                MtELWrapper.WriteInfoToServiceLog("LO Cal (" + currentCalBandPerform + ") Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }

        #endregion

        private static DspConst.LO_CAL_STRUCT CreateLoCalStruct()
        {
            // The arrays must be allocated here because a new struct leaves them null; both are
            // sized to the maximum, not to DacPts.
            DspConst.LO_CAL_STRUCT s = new DspConst.LO_CAL_STRUCT();
            s.time_stamp = new DspConst.TIME_STAMP_STRUCT();
            s.Dac_Num = new uint[DspConst.MAX_LO_CAL_DAC_BANDS];
            s.freq = new double[DspConst.MAX_LO_CAL_DAC_BANDS];
            return s;
        }

        #region Save and load

        public bool SaveCal(string fileName, MTEnum.HardwareCalBand bandType)
        {
            return SaveFile(fileName, bandType);
        }

        public override bool SaveCal(string fileName)
        {
            // Without a band, both bands are written.
            return SaveFile(fileName, MTEnum.HardwareCalBand.FullBand);
        }

        private bool SaveFile(string fileName, MTEnum.HardwareCalBand bandType)
        {
            bool ret = false;
            XmlTextWriter w = null;
            try
            {
                // The file is made writable first and set read-only again in the finally block, so
                // it ends read-only even when writing fails.
                ResetFileReadOnly(fileName);
                w = XMLHelper.CreateXMLFile(fileName);
                ret = WriteContentFile(w, bandType);
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNAException.VNASystemException)
            {
                // System exceptions pass to the caller; any other failure is logged and the save
                // returns false.
                throw;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal of LoCal.cs", ex);
                ret = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
                SetFileReadOnly(fileName);
            }
            return ret;
        }

        /// <summary>
        /// Writes the cal into a larger hardware cal file.
        /// </summary>
        public override bool SaveCal(XmlTextWriter w)
        {
            // The caller owns the writer and the surrounding document, so it is neither ended nor
            // closed here.
            return WriteContentFile(w, MTEnum.HardwareCalBand.FullBand);
        }

        private bool WriteContentFile(XmlTextWriter w, MTEnum.HardwareCalBand bandType)
        {
            if (HardwareController.SysCtrl.IsSimulationMode)
            {
                // Simulation has no DSP to answer: the tables are stamped now.
                AssignTimeStampToNow(ref highLoadedCal.time_stamp);
                AssignTimeStampToNow(ref lowLoadedCal.time_stamp);
            }
            GenerateHeader(CalType, w);
            XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
            // FullBand writes both bands, HighBand only the high one, LowBand only the low one.
            if (bandType != MTEnum.HardwareCalBand.LowBand)
            {
                WriteBand("HighBand", highLoadedCal, w);
            }
            if (bandType != MTEnum.HardwareCalBand.HighBand)
            {
                WriteBand("LowBand", lowLoadedCal, w);
            }
            // Each WriteBand closes its own element, so this end tag closes the one left open
            // before the bands.
            w.WriteEndElement();
            return true;
        }

        private static void WriteBand(string name, DspConst.LO_CAL_STRUCT cal, XmlTextWriter w)
        {
            w.WriteStartElement(name);
            XMLHelper.WriteXMLElementUInt("Version", cal.Lo_Ver, w);
            XMLHelper.WriteXMLElementInt("CheckSum", cal.Checksum, w);
            XMLHelper.WriteTimeStampStruct("TimeStamp", cal.time_stamp, w);
            XMLHelper.WriteXMLElementUInt("DacPts", cal.DacPts, w);
            // Bounded both by DacPts and by the array size, so a DacPts larger than the arrays
            // writes only as many points as they hold; with DacPts 3 three Point elements follow.
            for (int i = 0; i < cal.DacPts && i < DspConst.MAX_LO_CAL_DAC_BANDS; i++)
            {
                w.WriteStartElement("Point");
                // The round-trip format in the invariant culture lets double.Parse in
                // ReadCalDetail recover the exact value on any locale.
                w.WriteAttributeString("Freq", cal.freq[i].ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                w.WriteAttributeString("Dac", cal.Dac_Num[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Reads the bands up to the end of the HardwareCal element the reader stands in.
        /// </summary>
        private bool ReadCalDetail(XmlTextReader r, ref bool high, ref bool low)
        {
            // Tables fill one struct at a time; a band's end tag stores it, and a new band's start
            // tag replaces it with a fresh one.
            DspConst.LO_CAL_STRUCT cal = CreateLoCalStruct();
            bool inHigh = true;
            // Counts the Point elements read in the current band; it is independent of the DacPts
            // element.
            int point = 0;
            try
            {
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.EndElement)
                    {
                        if (r.Name == "HighBand")
                        {
                            // A band counts as read only once its end tag is reached, and the
                            // flags tell LoadCal which bands to push.
                            highLoadedCal = cal;
                            high = true;
                        }
                        else if (r.Name == "LowBand")
                        {
                            lowLoadedCal = cal;
                            low = true;
                        }
                        else if (r.Name == "HardwareCal")
                        {
                            // The only way to return true; reaching the end of input, or any
                            // exception, gives false.
                            return true;
                        }
                        continue;
                    }
                    if (r.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    switch (r.Name)
                    {
                        case "HighBand":
                        case "LowBand":
                            // inHigh only names the band in the error log.
                            inHigh = r.Name == "HighBand";
                            cal = CreateLoCalStruct();
                            point = 0;
                            break;
                        case "Version":
                            cal.Lo_Ver = (uint)r.ReadElementContentAsLong();
                            break;
                        case "CheckSum":
                            cal.Checksum = r.ReadElementContentAsInt();
                            break;
                        case "TimeStamp":
                            ReadTimeElement(r, ref cal.time_stamp);
                            break;
                        case "DacPts":
                            cal.DacPts = (uint)r.ReadElementContentAsLong();
                            break;
                        case "Point":
                            // Points past the array size are skipped, not stored, so a long list
                            // cannot overrun the table.
                            if (point < DspConst.MAX_LO_CAL_DAC_BANDS)
                            {
                                // A Point missing the Freq or Dac attribute throws here; the catch
                                // logs it and the whole read fails.
                                cal.freq[point] = double.Parse(r.GetAttribute("Freq"), System.Globalization.CultureInfo.InvariantCulture);
                                cal.Dac_Num[point] = uint.Parse(r.GetAttribute("Dac"), System.Globalization.CultureInfo.InvariantCulture);
                                point++;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of LoCal.cs (" + (inHigh ? "high" : "low") + " band)", ex);
            }
            return false;
        }

        /// <summary>
        /// Loads the bands read to the DSP; true when the hardware took each one.
        /// </summary>
        internal override bool LoadCal(XmlTextReader r)
        {
            bool high = false;
            bool low = false;
            if (!ReadCalDetail(r, ref high, ref low))
            {
                // A read that did not reach the HardwareCal end tag pushes nothing to the DSP, not
                // even a band already read.
                return false;
            }
            bool ret = true;
            // A file holding neither band loads nothing and returns true.
            if (high)
            {
                // Bands are pushed one after the other, high first, each through its own LoadBand
                // call.
                ret &= LoadBand(MTEnum.HardwareCalBand.HighBand, DspConst.FREQ_TYPE.HIGH_FREQ, highLoadedCal);
            }
            if (low)
            {
                ret &= LoadBand(MTEnum.HardwareCalBand.LowBand, DspConst.FREQ_TYPE.LOW_FREQ, lowLoadedCal);
            }
            return ret;
        }

        private bool LoadBand(MTEnum.HardwareCalBand band, DspConst.FREQ_TYPE freqType, DspConst.LO_CAL_STRUCT cal)
        {
            // Name and frequency type must be set before LoadCalFile, which takes this object and
            // leaves its result in CurrentLoadCal.Status.
            HardwareController.CurrentLoadCal.CurrentCalName = CalName;
            HardwareController.CurrentLoadCal.FreqType = freqType;
            HardwareController.LoadCalFile(this);
            MTEnum.CalStatus stat = HardwareController.CurrentLoadCal.Status;
            HardwareCalStatus info = BandCalInfo(band);
            info.LastCalPerformStatus = stat;
            // Both OK and OK_NO_FLASH_WRITE mark the band's cal as existing.
            if (stat == MTEnum.CalStatus.OK || stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE)
            {
                DspConst.TIME_STAMP_STRUCT t = cal.time_stamp;
                // A stamp with a zero year, month or day leaves the old TimeStamp in place instead
                // of building a DateTime from it.
                if (t.Year > 0 && t.Month > 0 && t.Date > 0)
                {
                    info.TimeStamp = new DateTime((int)t.Year, (int)t.Month, (int)t.Date, (int)t.Hour, (int)t.Minute, (int)t.Second);
                }
                info.CalExist = true;
            }
            return stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE;
        }

        public override bool LoadCal(string pathName)
        {
            XmlTextReader r = null;
            try
            {
                r = new XmlTextReader(pathName);
                // DTD processing is prohibited and no resolver is set, so the file cannot pull in
                // outside entities.
                r.DtdProcessing = DtdProcessing.Prohibit;
                r.XmlResolver = null;
                // Stops at the first HardwareCal element; a missing element or another CalType
                // returns false before anything is read.
                if (!r.ReadToFollowing("HardwareCal") || r.GetAttribute("CalType") != CalType)
                {
                    return false;
                }
                return LoadCal(r);
            }
            catch (VNAException.VNASystemException)
            {
                throw;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in LoadCal of LoCal.cs", ex);
                return false;
            }
            finally
            {
                if (r != null)
                {
                    // The reader is closed on every path, including the early return and a
                    // rethrow.
                    r.Close();
                }
            }
        }

        #endregion
    }
}
