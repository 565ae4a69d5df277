/*
 * Runs, saves and recalls the external analog input calibration. Perform clears the completion
 * event and asks the hardware controller to start the cal state. Saving takes the current set
 * through GetCal and writes it as XML elements, either into an open writer or into a new file
 * marked read-only. Recalling parses those elements into loadedCal and passes this object to the
 * hardware controller, and the cal is recorded as existing only when the controller reports a good
 * status. loadedCal holds what was last read from file and savedCal what is written out; outside
 * simulation GetCal assigns the first to the second.
 */
using System;
using System.Xml;

using AC_MiddleTierPublic;
using Mobius_USB_Interface;
using RalleRa;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The external analog input cal: the DSP measures the input's slope and 0 V reading
    /// (START_EXT_ANALOG_IN_CAL_STATE); the coefficients are saved to and recalled from the
    /// hardware cal file (as the time base cals are), and the recalled set goes to the DSP.
    /// </summary>
    internal class AnalogInCal : BaseHardwareCal, IAnalogInCal
    {
        /// <summary>
        /// Written as the header's CalType; LoadCal(string) rejects a file whose CalType differs.
        /// </summary>
        private const string CalName = "AnalogInCal";

        private DspConst.ANALOG_IN_CAL_CONFIG loadedCal;
        private DspConst.ANALOG_IN_CAL_CONFIG savedCal;

        public AnalogInCal(IIHardwareCalController ctrl) : base(ctrl)
        {
        }

        internal DspConst.ANALOG_IN_CAL_CONFIG SavedCalSetup
        {
            get { return savedCal; }
            set { savedCal = value; }
        }

        internal DspConst.ANALOG_IN_CAL_CONFIG LoadedCalSetup
        {
            get { return loadedCal; }
            set { loadedCal = value; }
        }

        public override void Perform()
        {
            // Cleared before the run starts, so only a signal raised after this call counts as
            // completion.
            CalCompleteAutoEvent.Reset();
            HardwareController.Perform(DspConst.START_FUNCTION.START_EXT_ANALOG_IN_CAL_STATE, this, MTEnum.HardwareCalEnum.AnalogInCal);
        }

        /// <summary>
        /// The cal as it stands: the recalled one (the hardware holds it), or in simulation a new
        /// one stamped now (slope 1, no offset).
        /// </summary>
        protected override void GetCal()
        {
            if (HardwareController.SysCtrl.IsSimulationMode)
            {
                // A simulated set has slope 1, a 0 V reading of 0, checksum 100 and the current
                // time as its stamp.
                savedCal = new DspConst.ANALOG_IN_CAL_CONFIG();
                AssignTimeStampToNow(ref savedCal.time_stamp);
                savedCal.slope = 1.0f;
                savedCal.anlg_in_0v = 0.0f;
                savedCal.Checksum = 100;
            }
            else
            {
                savedCal = loadedCal;
            }
        }

        /// <summary>
        /// The element names written here must match the names ReadCalDetail switches on;
        /// CalVersion is always 1 and is skipped on read. After the five values, WriteEndElement
        /// ends one open element.
        /// </summary>
        internal bool WriteContentFile(XmlTextWriter w)
        {
            GenerateHeader(CalName, w);
            XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
            XMLHelper.WriteXMLElementInt("CheckSum", savedCal.Checksum, w);
            XMLHelper.WriteTimeStampStruct("TimeStamp", savedCal.time_stamp, w);
            XMLHelper.WriteXMLElementFloat("Slope", savedCal.slope, w);
            XMLHelper.WriteXMLElementFloat("AnalogIn0V", savedCal.anlg_in_0v, w);
            w.WriteEndElement();
            return true;
        }

        public override bool SaveCal(XmlTextWriter w)
        {
            // With a real instrument and no cal, nothing is written and true is returned, so a
            // combined file simply lacks this cal; the file overload throws in the same case.
            if (!HardwareController.SysCtrl.IsSimulationMode && !CalInfo.CalExist)
                return true;
            GetCal();
            return WriteContentFile(w);
        }

        public override bool SaveCal(string fileName)
        {
            // Thrown before the try block, so no file is created or marked read-only.
            if (!HardwareController.SysCtrl.IsSimulationMode && !CalInfo.CalExist)
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ERROR_TIMER_CAL_NOT_YET_COMPLETE,
                    "Cal does not exists.", "No Calibration.");
            XmlTextWriter w = null;
            try
            {
                GetCal();
                w = XMLHelper.CreateXMLFile(fileName);
                WriteContentFile(w);
                w.WriteEndDocument();
                w.Flush();
                return true;
            }
            catch (VNAException.VNASystemException)
            {
                // System exceptions reach the caller; any other error is logged and gives false.
                throw;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal of AnalogInCal.", ex);
                return false;
            }
            finally
            {
                // The writer is closed and the file marked read-only on every path, including
                // failures.
                if (w != null)
                    w.Close();
                SetFileReadOnly(fileName);
            }
        }

        internal override bool LoadCal(XmlTextReader r)
        {
            // Starts from a blank set, so any element the file lacks keeps its default; reading
            // continues from the shared reader's current position.
            loadedCal = new DspConst.ANALOG_IN_CAL_CONFIG();
            return ReadCalDetail(r) && SendLoadedCal();
        }

        public override bool LoadCal(string pathName)
        {
            XmlTextReader r = new XmlTextReader(pathName);
            // DTDs are prohibited and no resolver is set, so the file cannot pull in external
            // content.
            r.DtdProcessing = DtdProcessing.Prohibit;
            r.XmlResolver = null;
            try
            {
                loadedCal = new DspConst.ANALOG_IN_CAL_CONFIG();
                r.ReadToFollowing("HardwareCal");
                string calType = r.GetAttribute("CalType");
                // A file with no HardwareCal element yields a null attribute here and is rejected
                // as a mismatch.
                if (calType != CalName)
                    throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ERROR_CALTYPE_NOT_MATCHED,
                        "File not valid for this cal.", "Invalid File");
                return ReadCalDetail(r) && SendLoadedCal();
            }
            finally
            {
                // The reader is closed on every path, including the mismatch throw.
                r.Close();
            }
        }

        /// <summary>
        /// Hands the recalled cal to the hardware controller (which sends it to the DSP) and
        /// records it when the hardware took it.
        /// </summary>
        private bool SendLoadedCal()
        {
            // The controller is told which cal is loading before LoadCalFile runs.
            HardwareController.CurrentLoadCal.CurrentCalName = MTEnum.HardwareCalEnum.AnalogInCal;
            HardwareController.LoadCalFile(this);
            MTEnum.CalStatus stat = HardwareController.CurrentLoadCal.Status;
            if (stat == MTEnum.CalStatus.OK || stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE)
            {
                DspConst.TIME_STAMP_STRUCT ts = loadedCal.time_stamp;
                // Each stamp field is cast straight into DateTime; a field out of its range (a
                // month of 0, say) throws here.
                InternalCalInfo.TimeStamp = new DateTime((int)ts.Year, (int)ts.Month, (int)ts.Date, (int)ts.Hour, (int)ts.Minute, (int)ts.Second);
                InternalCalInfo.CalExist = true;
                MtELWrapper.WriteInfoToServiceLog("Analog In Cal Recalled. Cal completed on " + CalInfo.TimeStamp.ToString());
            }
            // Both OK and OK_NO_FLASH_WRITE record the cal as existing, but only OK_NO_FLASH_WRITE
            // returns true.
            return stat == MTEnum.CalStatus.OK_NO_FLASH_WRITE;
        }

        /// <summary>
        /// Reads child elements until the first end tag and returns true there; reaching the end of
        /// the input without one gives false, and any exception is logged and gives false.
        /// </summary>
        private bool ReadCalDetail(XmlTextReader r)
        {
            try
            {
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.EndElement)
                        return true;
                    if (r.NodeType != XmlNodeType.Element)
                        continue;
                    switch (r.Name)
                    {
                        case "CheckSum":
                            loadedCal.Checksum = r.ReadElementContentAsInt();
                            break;
                        case "TimeStamp":
                            ReadTimeElement(r, ref loadedCal.time_stamp);
                            break;
                        case "Slope":
                            // The text is read as a decimal and narrowed to float, so "1.5"
                            // becomes 1.5f.
                            loadedCal.slope = (float)r.ReadElementContentAsDecimal();
                            break;
                        case "AnalogIn0V":
                            loadedCal.anlg_in_0v = (float)r.ReadElementContentAsDecimal();
                            break;
                        case "CalVersion":
                            // The version is read only to move past the element; its value is not
                            // checked.
                            r.ReadElementContentAsInt();
                            break;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of AnalogInCal.", ex);
                return false;
            }
        }
    }
}
