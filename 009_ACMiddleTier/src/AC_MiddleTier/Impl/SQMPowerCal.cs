/*
 * Holds the SQM detector power cal of one source in two tables of the same layout. loadedCal is
 * filled from an XML file and handed to the DSP, and savedCal is the table written out. Perform
 * resets the completion event and progress, stamps the DSP time and hands the run to the hardware
 * controller, which reports power meter errors and display values back through the two events.
 * Saving runs SaveCal(file), then SaveCal(writer), then GetCal, and loading runs LoadCal(path),
 * then LoadCal(reader), then ReadCalDetail, after which the controller's load status updates
 * InternalCalInfo. A VNASystemException always propagates, while any other failure is logged and
 * returned as false.
 */
using System;
using System.Xml;

using AC_MiddleTierPublic;
using RalleRa;
using VNAException = AC_MiddleTierPublic.VNAException;
using XMLHelper = Mobius_USB_Interface.XMLHelper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The SQM detector power cal of one internal source: a power meter cal whose result, the DAC
    /// table per frequency (SQM_CAL_CONFIG), the DSP keeps and answers when queried.
    /// </summary>
    [Serializable]
    internal class SQMPowerCal : BaseHardwareCal, ISQMPowerCal
    {
        /// <summary>
        /// Both tables start with band arrays of MAX_SQM_CAL_BANDS entries from the constructor,
        /// and LoadCal(XmlTextReader) gives loadedCal a fresh table before each read.
        /// </summary>
        private DspConst.SQM_CAL_CONFIG loadedCal;
        private DspConst.SQM_CAL_CONFIG savedCal;
        /// <summary>
        /// This class never assigns this field, so PowerMeterChannel always reports ChannelA.
        /// </summary>
        private MTEnum.PowerMeterChannel powerMeterChannel = MTEnum.PowerMeterChannel.ChannelA;

        /// <summary>
        /// NonSerialized is applied to the event's backing field, so serializing the cal leaves the
        /// subscribers' delegates out, and the event is null after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        [field: NonSerialized]
        public event EventHandler<DisplayInfoOneParamEventArgs<double>> SqmPowerCalDisplayInfoWithDoubleValueEvent;

        /// <summary>
        /// Both tables are allocated here, so the band arrays exist before any save or load indexes
        /// into them.
        /// </summary>
        public SQMPowerCal(IIHardwareCalController ctrl) : base(ctrl)
        {
            loadedCal = CreateSqmCalStruct();
            savedCal = CreateSqmCalStruct();
        }

        /// <summary>
        /// The table last read from a file, as it is loaded to the DSP.
        /// </summary>
        internal DspConst.SQM_CAL_CONFIG LoadedCal
        {
            get { return loadedCal; }
            set { loadedCal = value; }
        }

        public MTEnum.PowerMeterChannel PowerMeterChannel
        {
            get { return powerMeterChannel; }
        }

        /// <summary>
        /// The cal needs the hardware to itself: it is refused while another hardware cal runs.
        /// </summary>
        public bool IsSQMPowerCalAllowed()
        {
            return !HardwareController.CalInProgress;
        }

        public override void Perform()
        {
            // Reset first, so a waiter does not see the previous run's completion, and the
            // controller gets this object so it can report errors and progress back to it.
            CalCompleteAutoEvent.Reset();
            PercentageComplete = 0;
            GenerateDSPTimeStamp();
            HardwareController.Perform(DspConst.START_FUNCTION.START_SQM_CAL_STATE, this, MTEnum.HardwareCalEnum.SQMPowerCal);
        }

        internal override void InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type)
        {
            // The event is raised only when it has subscribers, because invoking a null delegate
            // would throw.
            if (PowerMeterErrorEvent != null)
            {
                PowerMeterErrorEvent(this, new TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>(error, type));
            }
        }

        internal void InformDisplayInfo(DisplayInfoOneParamEventArgs<double> e)
        {
            if (SqmPowerCalDisplayInfoWithDoubleValueEvent != null)
            {
                SqmPowerCalDisplayInfoWithDoubleValueEvent(this, e);
            }
        }

        private static DspConst.SQM_CAL_CONFIG CreateSqmCalStruct()
        {
            DspConst.SQM_CAL_CONFIG s = new DspConst.SQM_CAL_CONFIG();
            s.time_stamp = new DspConst.TIME_STAMP_STRUCT();
            // The arrays have a fixed size, and Number_Of_Band_Use counts the bands in use. Both
            // saving and reading stop at the array length.
            s.Dac_Num = new uint[DspConst.MAX_SQM_CAL_BANDS];
            s.freq = new double[DspConst.MAX_SQM_CAL_BANDS];
            return s;
        }

        /// <summary>
        /// The table to save: the one loaded to the DSP; simulation stamps it now.
        /// </summary>
        protected override void GetCal()
        {
            savedCal = loadedCal;
            if (SysCtrl.IsSimulationMode)
            {
                AssignTimeStampToNow(ref savedCal.time_stamp);
            }
        }

        #region Save and load

        /// <summary>
        /// Read-only is cleared before writing and set again in finally, so the file ends read-only
        /// whether or not the write worked. Close runs first in finally, so the writer releases the
        /// file before it is made read-only.
        /// </summary>
        public override bool SaveCal(string fileName)
        {
            bool ret = false;
            XmlTextWriter w = null;
            try
            {
                ResetFileReadOnly(fileName);
                w = XMLHelper.CreateXMLFile(fileName);
                // The writer overload only closes its own element, so the end of the document is
                // written here.
                ret = SaveCal(w);
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNAException.VNASystemException)
            {
                // A VNASystemException reaches the caller without being logged, while any other
                // exception is logged and reported as false.
                throw;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal of SQMPowerCal.cs", ex);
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

        public override bool SaveCal(XmlTextWriter w)
        {
            // GetCal runs first, so savedCal holds the loaded table, with a fresh stamp in
            // simulation, before its fields are written.
            GetCal();
            GenerateHeader("SQMPowerCal", w);
            XMLHelper.WriteXMLElementUInt("CalVersion", savedCal.SQM_cal_Ver, w);
            XMLHelper.WriteXMLElementInt("CheckSum", savedCal.Checksum, w);
            XMLHelper.WriteTimeStampStruct("TimeStamp", savedCal.time_stamp, w);
            XMLHelper.WriteXMLElementUInt("NumberOfBands", savedCal.Number_Of_Band_Use, w);
            // At most the array length of points is written, for example three bands in use give
            // three Point elements for indexes 0 to 2.
            for (int i = 0; i < savedCal.Number_Of_Band_Use && i < DspConst.MAX_SQM_CAL_BANDS; i++)
            {
                w.WriteStartElement("Point");
                // The "R" round-trip format with the invariant culture lets the frequency parse
                // back to the same double whatever the locale.
                w.WriteAttributeString("Freq", savedCal.freq[i].ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                w.WriteAttributeString("Dac", savedCal.Dac_Num[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
            w.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Reads the table up to the end of the HardwareCal element the reader stands in.
        /// </summary>
        private bool ReadCalDetail(XmlTextReader r)
        {
            // point counts the Point elements taken so far, and any beyond MAX_SQM_CAL_BANDS are
            // skipped rather than treated as errors.
            int point = 0;
            try
            {
                while (r.Read())
                {
                    // The method returns true only on reaching the closing HardwareCal tag, and
                    // running out of input or throwing gives false.
                    if (r.NodeType == XmlNodeType.EndElement && r.Name == "HardwareCal")
                    {
                        return true;
                    }
                    // Text, whitespace and closing tags of inner elements are passed over, and
                    // only element starts are matched by name.
                    if (r.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    switch (r.Name)
                    {
                        case "CalVersion":
                            loadedCal.SQM_cal_Ver = (uint)r.ReadElementContentAsLong();
                            break;
                        case "CheckSum":
                            loadedCal.Checksum = r.ReadElementContentAsInt();
                            break;
                        case "TimeStamp":
                            ReadTimeElement(r, ref loadedCal.time_stamp);
                            break;
                        case "NumberOfBands":
                            loadedCal.Number_Of_Band_Use = (uint)r.ReadElementContentAsLong();
                            break;
                        case "Point":
                            if (point < DspConst.MAX_SQM_CAL_BANDS)
                            {
                                // These attributes are parsed with the invariant culture, as
                                // SaveCal writes them. A missing or malformed attribute throws,
                                // the catch below logs it, and the read returns false.
                                loadedCal.freq[point] = double.Parse(r.GetAttribute("Freq"), System.Globalization.CultureInfo.InvariantCulture);
                                loadedCal.Dac_Num[point] = uint.Parse(r.GetAttribute("Dac"), System.Globalization.CultureInfo.InvariantCulture);
                                point++;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of SQMPowerCal.cs", ex);
            }
            return false;
        }

        /// <summary>
        /// Loads the table read to the DSP; true when the hardware took it.
        /// </summary>
        internal override bool LoadCal(XmlTextReader r)
        {
            // The fresh table means fields or points missing from the file stay zero instead of
            // keeping values from an earlier load.
            loadedCal = CreateSqmCalStruct();
            if (!ReadCalDetail(r))
            {
                return false;
            }
            // The controller is told which cal it is loading before LoadCalFile runs, and its
            // Status afterwards is taken as the result.
            HardwareController.CurrentLoadCal.CurrentCalName = MTEnum.HardwareCalEnum.SQMPowerCal;
            HardwareController.LoadCalFile(this);
            MTEnum.CalStatus stat = HardwareController.CurrentLoadCal.Status;
            InternalCalInfo.LastCalPerformStatus = stat;
            if (stat == MTEnum.CalStatus.OK || stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE)
            {
                DspConst.TIME_STAMP_STRUCT t = loadedCal.time_stamp;
                // The stamp becomes a DateTime only when year, month and date are all nonzero, so
                // an unset stamp leaves the earlier TimeStamp in place.
                if (t.Year > 0 && t.Month > 0 && t.Date > 0)
                {
                    InternalCalInfo.TimeStamp = new DateTime((int)t.Year, (int)t.Month, (int)t.Date, (int)t.Hour, (int)t.Minute, (int)t.Second);
                }
                InternalCalInfo.CalExist = true;
            }
            return stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE;
        }

        public override bool LoadCal(string pathName)
        {
            XmlTextReader r = null;
            try
            {
                r = new XmlTextReader(pathName);
                // With DTD processing prohibited and no resolver, a DTD in the file makes reading
                // throw instead of being processed.
                r.DtdProcessing = DtdProcessing.Prohibit;
                r.XmlResolver = null;
                // The reader moves to the first HardwareCal element, and a file without one, or
                // with another CalType, returns false before anything changes.
                if (!r.ReadToFollowing("HardwareCal") || r.GetAttribute("CalType") != "SQMPowerCal")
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
                MtELWrapper.WriteErrorToEventLog("Error in LoadCal of SQMPowerCal.cs", ex);
                return false;
            }
            finally
            {
                if (r != null)
                {
                    r.Close();
                }
            }
        }

        #endregion
    }
}
