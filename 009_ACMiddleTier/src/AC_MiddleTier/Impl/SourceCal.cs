/*
 * Handles the pretune source calibration: starting it on the hardware, saving its coefficients to
 * XML and loading them back. Saving fills savedCal through GetPretuneCal on the active channel, or
 * builds a zero-filled set with checksum 100 in simulation. It then writes a PretuneCal block with
 * version, checksum, time stamp, and five source and five LO coefficients joined by ";". Loading
 * parses that block into a fresh loadedCal, calls HardwareController.LoadCalFile with this object,
 * and treats only a Valid status as success. Status results update the shared calibration info and
 * the service log.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.IO;
using AC_MiddleTierPublic.VNAException;
using RalleRa;
using System.Xml;
using AC_IntCommonInterfaces;
using XMLHelper = Mobius_USB_Interface.XMLHelper;


namespace AC_MiddleTier.Impl
{
    internal class SourceCal :BaseHardwareCal ,ISourceCal 
    {
        /// <summary>
        /// Filled only by the load path from parsed XML; each LoadCal builds a new one before
        /// parsing.
        /// </summary>
        private DspConst.PRETUNE_CAL_COEFFICIENTS loadedCal;
        /// <summary>
        /// Filled by GetCal, or by the simulation branch of SaveCal, just before writing.
        /// WriteContentFile reads it directly, so it must hold five-element coefficient arrays by
        /// then.
        /// </summary>
        private DspConst.PRETUNE_CAL_COEFFICIENTS savedCal;

        public SourceCal(IIHardwareCalController ctrl)
            : base(ctrl)
        {
        }

        public override void Perform()
        {
            try
            {
                // The completion event is cleared before the run starts, so a signal left from an
                // earlier run is not read as this run finishing.
                CalCompleteAutoEvent.Reset();
                HardwareController.Perform(DspConst.START_FUNCTION.FNC_PERFORM_PRETUNE_CAL, this, MTEnum.HardwareCalEnum.SourceCal);
            }
            catch (VNASystemException e)
            {
                throw e;
            }
        }

        internal DspConst.PRETUNE_CAL_COEFFICIENTS SavedCalSetup
        {
            get { return savedCal; }
            set { savedCal = value; }
        }

        internal DspConst.PRETUNE_CAL_COEFFICIENTS LoadedCalSetup
        {
            get { return loadedCal; }
            set { loadedCal = value; }
        }

        /// <summary>
        /// Returns false only for unexpected exceptions, which are logged; a VNASystemException
        /// propagates. The writer is closed in every case, and the null check covers a failure
        /// inside CreateXMLFile itself.
        /// </summary>
        private bool GenerateFileToSave(string pathName)
        {
            bool bResult = true;
            XmlTextWriter w = null;
            try
            {
                w = XMLHelper.CreateXMLFile(pathName);
                WriteContentFile(w);

                w.WriteEndDocument();
                w.Flush();
            }
            catch (VNASystemException e)
            {
                bResult = false;
                throw e;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveCal.", e);
                bResult = false;
            }
            finally
            {
                if (w != null) w.Close();
            }
            return bResult;
        }

        internal bool WriteContentFile(XmlTextWriter w)
        {
            // The header gets the type "PretuneCal", the same string LoadCal(string) compares
            // against the CalType attribute.
            GenerateHeader("PretuneCal", w);

            // The version is always written as 1; ReadCalDetail reads it back but does not use it.
            XMLHelper.WriteXMLElementInt("CalVersion", 1, w);
            XMLHelper.WriteXMLElementInt("CheckSum", savedCal.Checksum, w);

            const string DELIMETER = ";";
            XMLHelper.WriteTimeStampStruct("TimeStamp", savedCal.time_stamp, w);

            w.WriteStartElement("Coefficients");

            string srcCoeffs = "", loCoeffs = "";
            for (int i = 0; i < 5; i++)
            {
                srcCoeffs += savedCal.PTC_src_coeffs[i] + DELIMETER;
                loCoeffs += savedCal.PTC_lo_coeffs[i] + DELIMETER;
            }

            srcCoeffs = srcCoeffs.Remove(srcCoeffs.Length - 1, 1);
            loCoeffs = loCoeffs.Remove(loCoeffs.Length - 1, 1);
             
            XMLHelper.WriteXMLElementString("Source", srcCoeffs, w);
            XMLHelper.WriteXMLElementString("LO", loCoeffs, w);

            w.WriteEndElement();


            // The second WriteEndElement closes the element that was still open before
            // Coefficients began, so the block is complete when this returns.
            w.WriteEndElement();
            return true;
        }


        /// <summary>
        /// The arrays have length 5, the count WriteContentFile writes and the most entries the
        /// coefficient parser can store. The time stamp starts at its default value.
        /// </summary>
        private DspConst.PRETUNE_CAL_COEFFICIENTS CreateNewPretuneCalStruct()
        {
            DspConst.PRETUNE_CAL_COEFFICIENTS pretuneStruct = new DspConst.PRETUNE_CAL_COEFFICIENTS();
            pretuneStruct.time_stamp = new DspConst.TIME_STAMP_STRUCT();
            pretuneStruct.PTC_lo_coeffs = new double[5];
            pretuneStruct.PTC_src_coeffs = new double[5];
            return pretuneStruct;
        }

        protected override void GetCal()
        {
            // In simulation there is no channel to query, so savedCal is left as it was.
            if (SysCtrl.IsSimulationMode) return;
            IDspChannelCollection dspChannelCollection = SysCtrl.HamClass.DspChannelCollection;
            IDspChannel dspChannel = dspChannelCollection.GetChannel(DspConst.DSP_Accessed_Channels.ACTIVE_CHNL);
            // A new object with allocated five-element arrays is passed by ref to the query.
            savedCal = CreateNewPretuneCalStruct();
            dspChannel.Query.GetPretuneCal(ref savedCal);
        }

        public override bool SaveCal(string fileName)
        {
            bool bResult = true;
            try
            {
                // Simulation writes a zero-coefficient file stamped with the current time and
                // checksum 100. The real path requires an existing cal, reads it, then writes it.
                // In every outcome, including the thrown "Cal does not exists." case, the finally
                // block marks fileName read-only.
                if (HardwareController.SysCtrl.IsSimulationMode)
                {
                    savedCal = CreateNewPretuneCalStruct();
                    AssignTimeStampToNow(ref savedCal.time_stamp);
                    savedCal.Checksum = 100;
                    bResult = GenerateFileToSave(fileName);
                }
                else
                {
                    //check if cal already exist before generating
                    if (!CalInfo.CalExist)
                    {
                        bResult = false;
                        throw new VNASystemException(ExceptionEnum.FailedToSaveCal, "Cal does not exists.",
                            "No Calibration.");
                    }
                    GetCal();
                    bResult = GenerateFileToSave(fileName);
                }

            }
            catch (VNASystemException e)
            {
                bResult = false;
                throw e;
            }
            finally
            {
                //make the file only readable
                SetFileReadOnly(fileName);
            }
            return bResult;
        }

        public override bool SaveCal(XmlTextWriter w)
        {
            // Writes into a caller-owned writer, so nothing is flushed or closed here. On real
            // hardware with no cal, nothing is written and the method still returns true.
            bool bResult = true;
            try
            {
                if (HardwareController.SysCtrl.IsSimulationMode)
                {
                    savedCal = CreateNewPretuneCalStruct();
                    AssignTimeStampToNow(ref savedCal.time_stamp);
                    savedCal.Checksum = 100;
                    bResult = WriteContentFile(w);
                }
                else
                {
                    //check if cal already exist before generating
                    if (CalInfo.CalExist)
                    {
                        GetCal();
                        bResult = WriteContentFile(w);
                    }
                }

            }
            catch (VNASystemException e)
            {
                bResult = false;
                throw e;
            }

            return bResult;
        }

        private bool ReadCoefficientElement(XmlTextReader r)
        {
            bool bResult = true;
            string strReaderName = "";
            bool bFinishInfoSet = false;
            try
            {
                // Runs until the first end tag, which is the closing Coefficients tag, since
                // ReadElementContentAsString consumes each Source or LO element through its own
                // end tag.
                while (!bFinishInfoSet)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            strReaderName = r.Name;
                            switch (strReaderName)
                            {
                                case "Source":
                                    string sourceCoeffs = r.ReadElementContentAsString();
                                    string[] souceCoeffsAry = sourceCoeffs.Split(new char[] { ';' });
                                    // Each value goes to the index it had in the list, so more
                                    // than five values, or one that does not parse, throws inside
                                    // the loop; the catch logs it and returns false.
                                    for (int i = 0; i < souceCoeffsAry.Length; i++)
                                    {
                                        loadedCal.PTC_src_coeffs[i] = Convert.ToDouble(souceCoeffsAry[i]);
                                    }
                                    break;
                                case "LO":
                                    string loCoeffs = r.ReadElementContentAsString();
                                    string[] loCoeffsAry = loCoeffs.Split(new char[] { ';' });
                                    for (int i = 0; i < loCoeffsAry.Length; i++)
                                    {
                                        loadedCal.PTC_lo_coeffs[i] = Convert.ToDouble(loCoeffsAry[i]);
                                    }
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            bFinishInfoSet = true;
                            break;
                    }//end of switch
                }// end of while
            }
            catch(Exception e)
            {
                bResult = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of SourceCal.cs", e);
            }
            return bResult;
        }

        /// <summary>
        /// Helper function to use by LoadCal to parse xml info list.  Will parse
        /// string for element names then will call helper functions to fill in 
        /// structure accordingly.
        /// </summary>
        /// <param name="r">passed in XmlTextReader used to parse file</param>
        /// <returns></returns>
        private bool ReadCalDetail(XmlTextReader r)
        {
            bool bResult = true;
            string strReaderName = "";
            bool bFinishInfoSet = false;
            try
            {
                // Runs until the loop reads an EndElement node; the fields may come in any order,
                // since each is matched by name.
                while (!bFinishInfoSet)
                {
                    r.Read();
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            strReaderName = r.Name;
                            switch (strReaderName)
                            {
                                case "CalVersion":
                                    // Read only to move the reader past the element; the value is
                                    // not checked.
                                    Int32 CalVersion = r.ReadElementContentAsInt();
                                    break;
                                case "CheckSum":
                                    loadedCal.Checksum = r.ReadElementContentAsInt();
                                    break;
                                case "TimeStamp":
                                    ReadTimeElement(r, ref loadedCal.time_stamp);
                                    break;
                                case "Coefficients":
                                    // A coefficient parse failure makes ReadCalDetail return false.
                                    if (!ReadCoefficientElement(r))
                                        bResult = false;
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            bFinishInfoSet = true;
                            break;
                    }//end of switch
                }// end of while
            }
            catch (Exception e)
            {
                bResult = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of Source.cs", e);
            }
            return bResult;
        }

        /// <summary>
        /// Loads the Source Cal given a XMLReader read to the calinfo sub folder
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        internal override bool LoadCal(XmlTextReader r)
        {
            bool bResult = true;
            try
            {
                // A fresh struct per load keeps arrays from an earlier load from mixing with this
                // file's values.
                loadedCal = CreateNewPretuneCalStruct();
                bResult = ReadCalDetail(r);
                //if get from file all the information successfully, write that information into the Dsp
                if (bResult)
                {
                    // The cal name is set before LoadCalFile, and the status is read from
                    // CurrentLoadCal after it returns. LogLoadedCal accepts Valid or Pass, but
                    // this method reports success only for Valid.
                    HardwareController.CurrentLoadCal.CurrentCalName = MTEnum.HardwareCalEnum.SourceCal;
                    HardwareController.LoadCalFile(this);
                    MTEnum.CalStatus dspResult = HardwareController.CurrentLoadCal.Status;
                    LogLoadedCal(dspResult);

                    if (dspResult != MTEnum.CalStatus.Valid)
                        bResult = false;
                }
            }
            catch (VNASystemException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                bResult = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of SourceCal.cs", e);
            }

            return bResult;
        }

        /// <summary>
        /// Loads SourceCal given the pathName
        /// </summary>
        /// <param name="pathName">Path and File name of the cal, passed in only if loading from PC.</param>
        /// <returns>bool that is true if successfully loaded the cal.</returns>
        public override bool LoadCal(string pathName)
        {
            bool bResult = true;
            try
            {
                using (XmlTextReader r = new XmlTextReader(pathName))
                {
                    // With the resolver off, the reader does not fetch external resources, such as
                    // DTDs, named in the file.
                    r.XmlResolver = null;
                    loadedCal = CreateNewPretuneCalStruct();
            
                    // With no HardwareCal element or CalType attribute, GetAttribute returns null
                    // and the CompareTo call throws; the general catch logs that and returns
                    // false. A type other than "PretuneCal" throws InvalidCalFileType, which
                    // reaches the caller.
                    r.ReadToFollowing("HardwareCal");
                    string calType = r.GetAttribute("CalType");
                    if (calType.CompareTo("PretuneCal") != 0)
                    {
                        bResult = false;
                        throw new VNASystemException(ExceptionEnum.InvalidCalFileType, "File not valid for this cal.",
                            "Invalid File");
                    }
                    bResult = ReadCalDetail(r);
                    //if get from file all the information successfully, write that information into the Dsp
                    if (bResult)
                    {
                        // Same hand-off as the reader overload; the using block disposes the
                        // reader whatever the result.
                        HardwareController.CurrentLoadCal.CurrentCalName = MTEnum.HardwareCalEnum.SourceCal;
                        HardwareController.LoadCalFile(this);
                        MTEnum.CalStatus dspResult = HardwareController.CurrentLoadCal.Status;
                        LogLoadedCal(dspResult);

                        if (dspResult != MTEnum.CalStatus.Valid)
                            bResult = false;
                    }
                }
            }
            catch (VNASystemException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                bResult = false;
                MtELWrapper.WriteErrorToEventLog("Error in ReadCalDetail of SourceCal.cs", e);
            }

            return bResult;
        }

        /// <summary>
        /// Only Valid or Pass change state. The stored time comes from the loaded struct's fields;
        /// a field outside DateTime's range, such as a month of 0, throws
        /// ArgumentOutOfRangeException, which the LoadCal catch blocks turn into false with a log
        /// entry.
        /// </summary>
        private void LogLoadedCal(MTEnum.CalStatus status)
        {
            if (status == MTEnum.CalStatus.Valid || status == MTEnum.CalStatus.Pass)
            {
                DspConst.TIME_STAMP_STRUCT time_stamp = loadedCal.time_stamp;
                InternalCalInfo.TimeStamp = new DateTime(
                    (int)time_stamp.Year,
                    (int)time_stamp.Month,
                    (int)time_stamp.Date,
                    (int)time_stamp.Hour,
                    (int)time_stamp.Minute,
                    (int)time_stamp.Second
                    );
                InternalCalInfo.CalExist = true;
                MtELWrapper.WriteInfoToServiceLog("Pretune Cal Recalled.  Pretune cal done on "
                    + CalInfo.TimeStamp.ToString());
            }
        }

        public override void LogStatus(MTEnum.CalStatus status)
        {
            //Log the state of the last calibration
            InternalCalInfo.LastCalPerformStatus = status;
            // LastCalPerformStatus is recorded for every status. Only Pass takes the time stamp
            // from the DSP and marks the cal as existing; any other status logs a failure with the
            // current time and leaves CalExist untouched.
            if (status == MTEnum.CalStatus.Pass)
            {
                AssignTimeStampToDSPTimeStamp();
                InternalCalInfo.CalExist = true;
                MtELWrapper.WriteInfoToServiceLog("Pretune Cal Completed on "
                    + CalInfo.TimeStamp.ToString());
            }
            else
                MtELWrapper.WriteInfoToServiceLog("Pretune Cal Fail.  Last Trigger On  "
                    + DateTime.Now.ToString());
        }

        public event EventHandler<OneParamEventArg<MTEnum.SourcePreTuneCalState>> SourcePreTuneCalStateChangeEvent;
        public event EventHandler<TwoParamEventArgs<MTEnum.SourcePreTuneCalState, MTEnum.CalStatus>> SourcePreTuneCalStatusEvent;
    }
}
