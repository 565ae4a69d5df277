/*
 * Runs, saves and recalls the 10 MHz reference (time base) calibration, dispatching between an
 * automatic and a manual front object by ActiveCalType. Perform records the type, resets the
 * completion event and hands this object to the hardware controller. The controller later calls
 * SendCalStatus, SetCalCompletStatus, SetAbortCalStatus, LogStatus and the PercentageComplete
 * setter, and these route to the fronts. Saving first fills savedCal from simulation defaults, a
 * DSP channel query or mobius2, depending on mode and model, and then writes it as XML. Loading
 * parses XML into loadedCal, sends it through the controller's LoadCalFile and records the
 * resulting status in the cal info.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.IO;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_SerialIO;
using AC_IntCommonInterfaces;
using Mobius_USB_Interface;

using RalleRa;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    class TenMHzCal : BaseHardwareCal ,ISystemReferenceCal
    {
        /// <summary>
        /// Both fronts are created in the constructor with this object as parent and are not
        /// reassigned anywhere in this class.
        /// </summary>
        private IManualSystemReferenceCal manualCal;
        private IAutoSystemReferenceCal autoCal;
        /// <summary>
        /// Set by Perform and read by every dispatching callback. SendCalStatus sends anything
        /// other than the manual type to the auto front, while SetCalCompletStatus and
        /// SetAbortCalStatus treat anything other than auto as manual.
        /// </summary>
        private MTEnum.TenMhzCalTypeEnum activeCalType;
        /// <summary>
        /// Filled by both LoadCal overloads, ReadCalDetail and QueryDACNum. LogLoadedCal reads its
        /// time stamp, DAC number and temperature.
        /// </summary>
        private RalleRa.DspConst.HWC_10MHZ_CAL_COEFF loadedCal;
        /// <summary>
        /// Filled by GetCal or by the simulation branches of SaveCal. WriteContentFile writes only
        /// from this struct.
        /// </summary>
        private RalleRa.DspConst.HWC_10MHZ_CAL_COEFF savedCal;
        /// <summary>
        /// True while a manual cal is being pushed to the hardware. A load that reads successfully
        /// turns the front panel back on and clears this flag.
        /// </summary>
        private bool savingManualCal = false;
        /// <summary>
        /// Fetched once in the constructor. When it is null, the non-PXIE/ENA branch of GetCal and
        /// the USB branch of SaveCal do nothing.
        /// </summary>
        private IMobius mobius2;

        private uint dacNum = 128;
        private double frequencyNum = 1e6;

        internal bool SavingManualCal
        {
            get { return savingManualCal; }
            set { savingManualCal = value; }
        }

        /// <summary>
        /// Stored in the manual front rather than in the fields above, so the manual cal and
        /// LogLoadedCal share one value.
        /// </summary>
        internal uint DacNumber
        {
            get { return ManualCal.DacNumber; }
            set { ManualCal.DacNumber = value; }
        }

        internal double FrequencyNumber
        {
            get { return ManualCal.FrequencyNumber; }
            set { ManualCal.FrequencyNumber = value; }
        }

        internal MTEnum.TenMhzCalTypeEnum ActiveCalType
        {
            get { return activeCalType; }
            set { activeCalType = value; }
        }
	
        public TenMHzCal(IIHardwareCalController ctrl) : base(ctrl)
        {
            manualCal = new Manual10MHzCal(this);
            autoCal = new Auto10MHzCal(this);
            mobius2 = HardwareController.SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
       }
        #region ISystemReferenceCal Members

        public IManualSystemReferenceCal ManualCal
        {
            get { return manualCal; }
        }

        public IAutoSystemReferenceCal AutoCal
        {
            get { return autoCal; }
        }

        /// <summary>
        /// Auto completion uses the base class handling. Any other type goes to the manual front's
        /// own SetCalCompletStatus.
        /// </summary>
        public override void SetCalCompletStatus(OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> arg)
        {
            if (activeCalType == MTEnum.TenMhzCalTypeEnum.TEN_MHZ_AUTO_CAL)
            {
                base.SetCalCompletStatus(arg);
            }
            else
            {
                ((Manual10MHzCal)(manualCal)).SetCalCompletStatus(arg);
            }
        }
        /// <summary>
        /// The in-progress flag is cleared after the front has reported the abort, whichever front
        /// that was.
        /// </summary>
        public override void SetAbortCalStatus(OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> arg)
        {
            if (ActiveCalType == MTEnum.TenMhzCalTypeEnum.TEN_MHZ_AUTO_CAL)
            {
                ((Auto10MHzCal)(AutoCal)).SetAbortCalStatus(arg);
            }
            else
            {
                ((Manual10MHzCal)(ManualCal)).SetAbortCalStatus(arg);
            }
            HardwareController.CalInProgress = false;   
        }

        /// <summary>
        /// Only a changed value is stored and forwarded, and it always goes to the auto front
        /// whatever the active type. For example, setting 50 twice raises one progress event.
        /// </summary>
        public override float PercentageComplete
        {
            get
            { return percentageComplete; }
            set
            {
                if (percentageComplete != value)
                {
                    percentageComplete = value;
                    ((Auto10MHzCal)(AutoCal)).InformPercentageComplete(percentageComplete);
                }
            }
        }
        #endregion

        public override void Perform()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// ActiveCalType is set before the controller starts so that its callbacks route to the
        /// right front. The completion event is reset so a waiter does not see a signal left over
        /// from an earlier run.
        /// </summary>
        public void Perform(DspConst.START_FUNCTION function, MTEnum.TenMhzCalTypeEnum type)
        {
            try
            {
                ActiveCalType = type;
                CalCompleteAutoEvent.Reset();

                HardwareController.Perform(function, this, MTEnum.HardwareCalEnum.TEN_MHZ_CAL);

            }
            catch (VNAException.VNASystemException ex)
            {
                throw ex;
            }
        }


        public override void SendCalStatus(OneParamEventArg<MTEnum.CalStatus> arg)
        {
            // On PXIE and ENA, a successful cal reads the DAC number back into the manual front
            // before the status is forwarded. Through QueryDACNum this also refreshes savedCal and
            // loadedCal.
            if ((SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.PXIE) || (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.ENA))
            {
                if (arg.Arg1 == MTEnum.CalStatus.OK)
                {
                    manualCal.DacNumber = QueryDACNum();
                }
            }

            if (ActiveCalType == MTEnum.TenMhzCalTypeEnum.TEN_MHZ_MANUAL_CAL)
                ((Manual10MHzCal)(manualCal)).SendCalStatus(arg);
            else
                ((Auto10MHzCal)(autoCal)).SendCalStatus(arg);
            
        }

        /// <summary>
        /// LastCalPerformStatus is always recorded. Only an OK status stamps the time and marks the
        /// cal as existing. A failure leaves CalExist as it was and logs the current time instead.
        /// </summary>
        public override void LogStatus(MTEnum.CalStatus status)
        {
            InternalCalInfo.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.OK)
            {
                AssignTimeStampToDSPTimeStamp();
                InternalCalInfo.CalExist = true;
                MtELWrapper.WriteInfoToServiceLog("10MHz Cal Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToServiceLog(
                "10MHz Cal Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }
        internal DspConst.HWC_10MHZ_CAL_COEFF SavedCalSetup
        {
            get { return savedCal; }
            set { savedCal = value; }
        }

        internal DspConst.HWC_10MHZ_CAL_COEFF LoadedCalSetup
        {
            get { return loadedCal; }
            set { loadedCal = value; }
        }
       

        /// <summary>
        /// VNASystemException is passed on to the caller. Any other error is logged and reported as
        /// false. The writer is closed in every case once it has been created.
        /// </summary>
        private bool GenerateFileToSave(string pathName)
        {
            bool ret = true;
            

            XmlTextWriter w = null;
            try
            {
                w = XMLHelper.CreateXMLFile(pathName);
                this.WriteContentFile(w);
                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNAException.VNASystemException ex)
            {
                ret = false;
                throw ex;
            }
            catch (System.Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GenerateFileToSave of TenMhz In Cal.", ex);
                ret = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                }
               
            }
            return ret;
        }
      

        /// <summary>
        /// The CalType of the file: USB, ENA and PXIE use "TimeBaseCal"; other models use
        /// "TenMHzCal".
        /// </summary>
        private string CalTypeName
        {
            get
            {
                if ((SysCtrl.ValleNor == MTEnum.ValleNor.USB) ||(SysCtrl.ValleNor == MTEnum.ValleNor.USB_2PORT) ||(SysCtrl.ValleNor == MTEnum.ValleNor.ENA) ||(SysCtrl.ValleNor == MTEnum.ValleNor.PXIE))
                    return "TimeBaseCal";
                return "TenMHzCal";
            }
        }

        /// <summary>
        /// Writes savedCal, so callers must fill it first. The element names must match the ones
        /// ReadCalDetail looks for. CalTypeName goes to GenerateHeader, and LoadCal(string) accepts
        /// only files whose HardwareCal CalType equals CalTypeName. Returns true whenever it does
        /// not throw.
        /// </summary>
        internal bool WriteContentFile(XmlTextWriter w)
        {
           

            GenerateHeader(CalTypeName, w);

            XMLHelper.WriteXMLElementInt("CalVersion", 1, w);

            XMLHelper.WriteXMLElementInt("CheckSum", savedCal.Checksum, w);
            XMLHelper.WriteTimeStampStruct("TimeStamp", savedCal.time_stamp, w);
            w.WriteComment("Temperature in Celcius");
            XMLHelper.WriteXMLElementFloat("Temperature", savedCal.TemperatureSensor, w);
            XMLHelper.WriteXMLElementUInt("DacNum", savedCal.dac, w);
            w.WriteEndElement();
            return true;
             
        }

        /// <summary>
        /// Each fill path starts from a new struct with its own new time stamp, so no values carry
        /// over from an earlier read.
        /// </summary>
        private DspConst.HWC_10MHZ_CAL_COEFF CreateTenMHzCalStruct()
        {
            DspConst.HWC_10MHZ_CAL_COEFF eCal;
            eCal  = new DspConst.HWC_10MHZ_CAL_COEFF();
            eCal.time_stamp = new DspConst.TIME_STAMP_STRUCT();
            return eCal;
        }

        /// <summary>
        /// The source depends on mode and model: simulation gives a new empty struct, PXIE and ENA
        /// query DSP channel 16, and other models read from mobius2. When no branch applies, for
        /// example a USB model with a null mobius2, savedCal keeps its previous contents.
        /// </summary>
        protected override void GetCal()
        {
            if (HardwareController.SysCtrl.IsSimulationMode)
            {
                savedCal = CreateTenMHzCalStruct();

            }
            else if ((SysCtrl.ValleNor == MTEnum.ValleNor.PXIE) || (SysCtrl.ValleNor == MTEnum.ValleNor.ENA))
            {
                IDspChannelCollection channels = SysCtrl.HamClass.DspChannelCollection;
                IDspChannel ch = channels.GetChannel(16);
                savedCal = CreateTenMHzCalStruct();
                ch.Query.GetTenMHzCal(ref savedCal);
            }
            else if (mobius2 !=null )
            {
                savedCal = CreateTenMHzCalStruct();
                try
                {
                    // A failure here is logged and passed on to the caller.
                    mobius2.GetTimeBaseCalConfig(ref savedCal);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog(e.Message + ": GetCal in TenMHzCal.cs");
                    throw;
                }
            }
        }

        /// <summary>
        /// Copies the checksum, each time stamp field and the DAC number into the struct passed by
        /// reference. The temperature is not copied, so the destination keeps its own value.
        /// </summary>
        private void copyTenMHzCalStruct(ref DspConst.HWC_10MHZ_CAL_COEFF to, DspConst.HWC_10MHZ_CAL_COEFF from)
        {
            to.Checksum = from.Checksum;
            to.time_stamp.Date = from.time_stamp.Date;
            to.time_stamp.Hour = from.time_stamp.Hour;
            to.time_stamp.Minute = from.time_stamp.Minute;
            to.time_stamp.Month = from.time_stamp.Month;
            to.time_stamp.Second = from.time_stamp.Second;
            to.time_stamp.Year = from.time_stamp.Year;
            to.dac = from.dac;
            
        }

        /// <summary>
        /// Writes into a writer the caller owns. In simulation it writes a new struct with the
        /// current time and a checksum of 100. Otherwise it reads the cal back and writes it only
        /// if one exists; with no cal, nothing is written and true is returned.
        /// </summary>
        public override bool SaveCal(XmlTextWriter w)
        {
            bool ret = true;
            try
            {
                if (HardwareController.SysCtrl.IsSimulationMode)
                {
                    savedCal = CreateTenMHzCalStruct();
                    AssignTimeStampToNow(ref savedCal.time_stamp);
                    savedCal.Checksum = 100;
                    ret = WriteContentFile(w);
                }
                else if (this.CalInfo.CalExist) //save from recalled state
                {
                    this.GetCal();
                    ret = this.WriteContentFile(w);
                }
            }
            catch (VNAException.VNASystemException vex)
            {
                ret = false;
                throw vex;
            }
            return ret;
        }

        /// <summary>
        /// There are three paths. Simulation writes a generated struct. USB models read through
        /// mobius2 with the sweep paused. Other models need an existing cal, or
        /// ERROR_TIMER_CAL_NOT_YET_COMPLETE is thrown.
        /// </summary>
        public override bool SaveCal(string fileName)
        {
            bool ret = true;
            try
            {
                if (HardwareController.SysCtrl.IsSimulationMode)
                {
                    savedCal = CreateTenMHzCalStruct();
                    AssignTimeStampToNow(ref savedCal.time_stamp);
                    savedCal.Checksum = 100;
                    ret = GenerateFileToSave(fileName);
                }
                else if ((SysCtrl.ValleNor == MTEnum.ValleNor.USB) ||(SysCtrl.ValleNor == MTEnum.ValleNor.USB_2PORT))
                {
                    // With a null mobius2, no file is written and true is returned.
                    if (mobius2 != null)
                    {
                        // The sweep is stopped around the hardware read and file write, then
                        // restarted when needed, even if GetCal or the write throws.
                        mobius2.StopSweep();
                        try
                        {
                            GetCal();
                            ret = GenerateFileToSave(fileName);
                        }
                        finally
                        {
                            mobius2.StartSweepIfNeeded(false);
                        }
                    }
                }

                else
                {
                    if (!CalInfo.CalExist)
                    {
                        ret = false;
                        throw new VNAException.VNASystemException(
                        VNAException.ExceptionEnum.ERROR_TIMER_CAL_NOT_YET_COMPLETE,
                        "Cal does not exists.",
                        "No Calibration.");
                    }
                    GetCal();
                    ret = GenerateFileToSave(fileName);
                }
            }
            catch (VNAException.VNASystemException vex)
            {
                ret = false;
                throw vex;
            }
            finally
            {
                // Runs even after an exception, so the file name is passed to SetFileReadOnly
                // whether or not the write completed.
                SetFileReadOnly(fileName);
            }
            return ret;
        }
        /// <summary>
        /// Reads the elements after the HardwareCal start tag into loadedCal and stops at the first
        /// end tag. Returns false if the stream ends first or any read throws; an exception is
        /// logged here, not passed on. Values already read stay in loadedCal even when the read
        /// fails.
        /// </summary>
        private bool ReadCalDetail(XmlTextReader r)
        {
            bool ret = true;
            string elementName = "";
            bool done = false;
            try
            {
                while (done == false)
                {
                    if (!r.Read())
                    {
                        ret = false;
                        break;
                    }
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            elementName = r.Name;
                            switch (elementName)
                            {
                                // The version is read only to move the reader past its content.
                                case "CalVersion":
                                    r.ReadElementContentAsInt();
                                    break;
                                case "CheckSum":
                                    loadedCal.Checksum = r.ReadElementContentAsInt();
                                    break;
                                case "TimeStamp":
                                    ReadTimeElement(r, ref loadedCal.time_stamp);
                                    break;
                                case "DacNum":
                                     // The DAC number is kept only for USB, PXIE and ENA models,
                                     // and it is narrowed to ushort.
                                     if ((SysCtrl.ValleNor == MTEnum.ValleNor.USB) ||(SysCtrl.ValleNor == MTEnum.ValleNor.USB_2PORT) ||(SysCtrl.ValleNor == MTEnum.ValleNor.PXIE) || (SysCtrl.ValleNor == MTEnum.ValleNor.ENA))
                                        loadedCal.dac = (ushort)r.ReadElementContentAsInt();
                                    break;
                                case "Temperature":
                                    // Temperature is kept only for the USB models, which are also
                                    // the only ones where LogLoadedCal copies it into the cal
                                    // info.
                                    if ((SysCtrl.ValleNor == MTEnum.ValleNor.USB) ||(SysCtrl.ValleNor == MTEnum.ValleNor.USB_2PORT))
                                        loadedCal.TemperatureSensor = (float)r.ReadElementContentAsDecimal();
                                    else if ((SysCtrl.ValleNor == MTEnum.ValleNor.PXIE) || (SysCtrl.ValleNor == MTEnum.ValleNor.ENA))
                                        r.ReadElementContentAsDecimal();
                                    break;
                                default:
                                    break;
                            }
                            break;                            
                        case XmlNodeType.EndElement:
                            // The first end tag ends the loop, so the first closing element
                            // reached stops the read, normally the HardwareCal element written by
                            // WriteContentFile. A file whose end comes first makes Read return
                            // false at EOF, which ends the loop as a failure.
                            done = !done;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of TenMHzCal.cs", ex);
            }
            return ret;
        }
        /// <summary>
        /// Reads from a reader the caller has already positioned, so unlike LoadCal(string) it does
        /// not check the CalType. After a successful read the cal goes to the controller. True
        /// comes back only when the controller's status is OK_NO_FLASH_WRITE; a plain OK is still
        /// logged by LogLoadedCal but returns false. A failed read returns false without contacting
        /// the controller.
        /// </summary>
        internal override bool LoadCal(XmlTextReader r)
        {
            bool ret = true;
            try
            {
                loadedCal = CreateTenMHzCalStruct();
                ret = (ReadCalDetail(r));
                if (ret)
                {
                    HardwareController.CurrentLoadCal.CurrentCalName = MTEnum.HardwareCalEnum.TEN_MHZ_CAL;
                    HardwareController.LoadCalFile(this);


                    if (SavingManualCal)
                    {
                        HardwareController.SysCtrl.DisableFrontPanel(false);
                        SavingManualCal = false;
                    }
                    MTEnum.CalStatus stat = HardwareController.CurrentLoadCal.Status;
                    if (stat != MTEnum.CalStatus.OK_NO_FLASH_WRITE)
                        ret = false;
                    LogLoadedCal(stat);
                    return ret;
                }
            }
            catch (VNAException.VNASystemException vex)
            {
                ret = false;
                throw vex;
            }
            catch (System.Exception ex)
            {
                ret = false;
                MtELWrapper.WriteErrorToEventLog("Error in LoadCal of TenMHzCal.cs", ex);
            }
            return ret;
        }

        /// <summary>
        /// Opens the file with DTDs rejected and no external resolver. It checks the HardwareCal
        /// CalType against CalTypeName, then follows the same path as the reader overload. A file
        /// with no HardwareCal element leaves calType null, so the comparison throws and the
        /// general catch logs it and returns false. A type mismatch reaches the caller as
        /// ERROR_CALTYPE_NOT_MATCHED.
        /// </summary>
        public override bool LoadCal(string pathName)
        {
            bool ret = true;
            try
            {
                XmlTextReader r = new XmlTextReader(pathName);
                r.DtdProcessing = DtdProcessing.Prohibit;
                r.XmlResolver = null;
                try
                {
                    string calType;
                    // loadedCal is reset before reading, so fields missing from the file keep the
                    // new struct's values rather than values from an earlier load.
                    loadedCal = CreateTenMHzCalStruct();

                    r.ReadToFollowing("HardwareCal");
                    calType = r.GetAttribute("CalType");

                    if (calType.CompareTo(CalTypeName) != 0)
                    {
                        ret = false;
                        throw new VNAException.VNASystemException(
                                VNAException.ExceptionEnum.ERROR_CALTYPE_NOT_MATCHED,"File not valid for this cal.", "Invalid File");
                    }
                    ret = ReadCalDetail(r);
                    if (ret)
                    {
                        HardwareController.CurrentLoadCal.CurrentCalName = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.TEN_MHZ_CAL;
                        HardwareController.LoadCalFile(this);

                        // Matches the reader overload: a load that finishes while a manual cal is
                        // being saved turns the front panel back on and leaves that mode.
                        if (SavingManualCal)
                        {
                            HardwareController.SysCtrl.DisableFrontPanel(false);
                            SavingManualCal = false;
                        }

                        AC_MiddleTierPublic.MTEnum.CalStatus stat = HardwareController.CurrentLoadCal.Status;
                        if (stat != MTEnum.CalStatus.OK_NO_FLASH_WRITE)
                            ret = false;
                        LogLoadedCal(stat);
                        return ret;
                    }
                }
                finally
                {
                    if (r != null)
                        r.Close();
                }
            }
            catch (VNAException.VNASystemException vex)
            {
                ret = false;
                throw vex;
            }
            catch (System.Exception ex)
            {
                ret = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of TenMHzCal.cs", ex);
            }
            return ret;
        }
 

        /// <summary>
        /// Acts only on OK or OK_NO_FLASH_WRITE, building the cal info's time stamp from loadedCal.
        /// On USB models it also pushes the loaded DAC number into the manual front and copies the
        /// temperature; other models only log. Any other status changes nothing.
        /// </summary>
        private void LogLoadedCal(MTEnum.CalStatus status)
        {
            if (status == MTEnum.CalStatus.OK || status == MTEnum.CalStatus.OK_NO_FLASH_WRITE)
            {
                DspConst.TIME_STAMP_STRUCT ts;
                ts = loadedCal.time_stamp;
                InternalCalInfo.TimeStamp = new DateTime((int)ts.Year, (int)ts.Month, (int)ts.Date, (int)ts.Hour, (int)ts.Minute, (int)ts.Second);
                InternalCalInfo.CalExist = true;
                if ((SysCtrl.ValleNor == MTEnum.ValleNor.USB) ||(SysCtrl.ValleNor == MTEnum.ValleNor.USB_2PORT))
                {
                    DacNumber = loadedCal.dac;
                    InternalCalInfo.TemperatureInCelcuis = loadedCal.TemperatureSensor;
                    MtELWrapper.WriteInfoToServiceLog(
                 "Time Base Cal Recalled. Cal completed on " + CalInfo.TimeStamp.ToString());
                }
                else
                {
                    MtELWrapper.WriteInfoToServiceLog(
                 "TenMHzCal In Cal Recalled. Cal completed on " + CalInfo.TimeStamp.ToString());
                }
            }
        }

        /// <summary>
        /// Refreshes savedCal through GetCal, copies it into a new loadedCal, and returns its DAC
        /// number. Errors from GetCal reach the caller.
        /// </summary>
        public UInt32 QueryDACNum()
        {
            try
            {
                GetCal();
                loadedCal = CreateTenMHzCalStruct();
                // The temperature is not part of the copy, so loadedCal keeps the new struct's
                // temperature here.
                copyTenMHzCalStruct(ref loadedCal, savedCal);
                dacNum = savedCal.dac;
                return savedCal.dac;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pushes whatever loadedCal holds to the controller as the 10 MHz cal, with
        /// SavingManualCal set during the call. The front panel is turned back on and the status is
        /// logged whatever the status is, and the flag is cleared afterwards.
        /// </summary>
        internal void SendLoadedCalToDspToSaveManualCal()
        {
            SavingManualCal = true;
            HardwareController.CurrentLoadCal.CurrentCalName = MTEnum.HardwareCalEnum.TEN_MHZ_CAL;
            HardwareController.LoadCalFile(this);

            HardwareController.SysCtrl.DisableFrontPanel(false);

            MTEnum.CalStatus stat = HardwareController.CurrentLoadCal.Status;
            LogLoadedCal(stat);
            SavingManualCal = false;
        }

    }
}
