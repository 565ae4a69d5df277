/*
 * Manages one channel's power-sweep data file. Its settings are the delimiter, the value format,
 * the alignment method, the two alignment points and normalization. Setting FileName copies the
 * user's file to a per-channel path, and LoadFile reads that copy through TraceMathFileReader.
 * LoadFile also converts the file values to real/imag in fileValueList and interpolates them onto
 * the sweep's effective input powers in CurrentFileDataBuf. PerformFileMathOperation turns
 * measured data into dB, builds an index per point from input power plus gain with optional
 * alignment, spline-interpolates the file values there and combines them with the measurement. The
 * processing buffers are sized only by UpdateInputPowerList under a power sweep, so
 * UpdateDataForCurrentSweep must have run before PerformFileMathOperation.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.PostProcessing;
using System.IO;
using CenterSpace.NMath.Core;
using System.Threading;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class PowerSweepEde : AC_MiddleTierPublic.IPowerSweepEde, ISerializable
    {
        /// <summary>
        /// Cached availability flag. The getter forces it to false when the channel's file is
        /// missing. The setter also subscribes to or unsubscribes from sweep-type changes.
        /// </summary>
        bool fileDataAvailable = false;
        /// <summary>
        /// Alignment value on the file's side. The POWER alignment path in PerformFileMathOperation
        /// subtracts it when shifting indices.
        /// </summary>
        double alignPointFileVal = 0.0;
        /// <summary>
        /// Alignment value on the measurement side. When IsPowerInSelected is true it is an input
        /// power inside the sweep range; otherwise it is used directly as a power offset.
        /// </summary>
        double alignPointMeasVal = 0.0;     
        internal AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum; //Since PowerSweepEde object is created, before CurrentChannel is known, this chanNum needs to be exposed(internal)  outside the constructor.
        /// <summary>
        /// Created lazily by the TraceMathFileReader property. ConvertToRealImag reads this field
        /// directly, so it depends on LoadFile having gone through the property first.
        /// </summary>
        PostProcessing.TraceMathFileReader traceMathFileReader = null;


      
        #region IPowerSweepEde Members

        #region Events

        /// <summary>
        /// Every event here is raised with a plain EventArgs, except FileDataAvailableChangeEvent,
        /// which carries the new flag in a OneParamEventArg&lt;bool&gt;.
        /// </summary>
        public event EventHandler FileNameChangeEvent;
        public event EventHandler DelimiterChangeEvent;
        public event EventHandler FileValueFormatChangeEvent;
        public event EventHandler AlignMethodChangeEvent;
        public event EventHandler AlignPointFileValChangeEvent;
        public event EventHandler AlignPointMeasValChangeEvent;
        public event EventHandler IsPowerInSelectedChangeEvent;
        public event EventHandler IsNormOnChangeEvent;
        public event EventHandler FileDataAvailableChangeEvent;

        #endregion Events

        #region Accessors /properties
        /// <summary>
        /// Current channel
        /// </summary>
        private IChannel CurrentChannel
        {
            // The channel is looked up on every access by chanNum, so chanNum must be set before
            // any member that touches CurrentChannel runs.
            get { return SystemControl.Instance.ChannelCollection[chanNum]; }
        }

        public String FileName
        {
            get
            {
                // Always returns the per-channel copy's path, never the path the caller assigned.
                // It also creates the folder on first use.
                return GetPSEDEFileName();
            }
            set
            {
                // A null value is ignored and raises no event. An empty string deletes the copy
                // and clears availability. Any other path only copies the file; nothing is loaded
                // until LoadFile is called.
                if (value != null)
                {
                    if (value == String.Empty)
                    {
                        DeleteFile();
                        FileDataAvailable = false;
                    }
                    else
                    {
                        // CopyFile rethrows copy failures, so the change event below fires only
                        // when the copy happened.
                        CopyFile(value);
                    }
                    if (FileNameChangeEvent != null)
                    {
                        this.FileNameChangeEvent(this, new EventArgs());
                    }

                }
            }
        }

        private String GetPSEDEFileName()
        {
            // The file name embeds chanNum's ToString, so each channel keeps its own copy in the
            // same folder.
            string fname = String.Format("PSEDE_CharFile_{0}.txt", this.chanNum.ToString());
            String path = ((SystemPath)SystemControl.Instance.SystemPath).DependenciesFolderPath + @"\PowerSweepEDE";
            
            // The folder is created here so that both the copy and the File.Exists checks work the
            // first time.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return Path.Combine(path, fname);
        }
        
        /// <summary>
        /// To check if the character file can be set to ON and available for use
        /// </summary> 
        public bool FileDataAvailable
        {
            get
            {               
                // This can turn the flag false without raising FileDataAvailableChangeEvent or
                // unsubscribing the sweep-type handler.
                if (String.IsNullOrEmpty(FileName) || !File.Exists(FileName))
                {
                    this.fileDataAvailable = false;
                }
                return fileDataAvailable;
            }
            internal set
            {                
                // The event fires on every assignment, even when the value does not change.
                this.fileDataAvailable = value;
                if (this.fileDataAvailable)
                {
                    // While file data is available, a switch away from a power sweep turns trace
                    // math off through CurrentApplication_SweepTypeChangeEvent.
                    CurrentChannel.CurrentApplication.SweepTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApplication_SweepTypeChangeEvent);
                }
                else
                {
                    CurrentChannel.CurrentApplication.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApplication_SweepTypeChangeEvent);
                }
                if (FileDataAvailableChangeEvent != null)
                    this.FileDataAvailableChangeEvent(this, new OneParamEventArg<bool>(this.fileDataAvailable));            
            }
        }

        private MTEnum.DelimiterEnum delimiter = MTEnum.DelimiterEnum.TAB;
        public MTEnum.DelimiterEnum Delimiter
        {
            get
            {
                return this.delimiter;
            }
            set
            {

                // ValidateDelimiter writes either the accepted value or TAB into savedDelimiter.
                // The finally block stores it and raises the event before any exception
                // propagates, so an invalid value resets the setting to TAB.
                MTEnum.DelimiterEnum savedDelimiter = this.delimiter;
                try
                {
                    ValidateDelimiter(value, ref savedDelimiter);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    this.delimiter = savedDelimiter;
                    if (DelimiterChangeEvent != null)
                    {
                        this.DelimiterChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private MTEnum.PowSweepFileFormat fileValueFormat = MTEnum.PowSweepFileFormat.PARAMETER;
        public MTEnum.PowSweepFileFormat FileValueFormat
        {
            get
            {
                return this.fileValueFormat;
            }
            set
            {                
                // Same pattern as Delimiter: an invalid format is stored as PARAMETER, the event
                // fires, and then the exception reaches the caller.
                MTEnum.PowSweepFileFormat savedFileValFormat = this.fileValueFormat;
                try
                {
                    ValidateFileValueFormat(value, ref savedFileValFormat);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    this.fileValueFormat = savedFileValFormat;
                    if (FileValueFormatChangeEvent != null)
                    {
                        this.FileValueFormatChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        private MTEnum.AlignmentMethod alignMethod = MTEnum.AlignmentMethod.POWER;
        public MTEnum.AlignmentMethod AlignMethod
        {
            get
            {
                return this.alignMethod;
            }
            set
            {
                // Same pattern again: an invalid method falls back to POWER before the exception
                // propagates.
                MTEnum.AlignmentMethod savedAlignMethod = this.alignMethod;
                try
                {
                    ValidateAlignMethod(value, ref savedAlignMethod);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    this.alignMethod = savedAlignMethod;
                    if (AlignMethodChangeEvent != null)
                    {
                        this.AlignMethodChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        public double AlignPointFileVal
        {
            get
            {
                return this.alignPointFileVal;
            }
            set
            {
                try
                {
                    // The event fires on every successful set; no range check is made on the
                    // file-side value.
                    this.alignPointFileVal = Convert.ToDouble(value);
                    if (AlignPointFileValChangeEvent != null)
                    {
                        this.AlignPointFileValChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }


            }
        }

        public double AlignPointMeasVal
        {
            get
            {
                return this.alignPointMeasVal;
            }
            set
            {
                try
                {
                    double val = Convert.ToDouble(value);
                    // The value is range-checked only in power-in mode. For example, with an
                    // effective sweep of -20 to 0, a value of 5 throws, keeps the previous value
                    // and raises no event.
                    if(isPowerInSelected)
                    {
                        if (val >= CurrentChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.EffStartPower
                            && val <= CurrentChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.EffStopPower)
                        {
                            this.alignPointMeasVal = val;
                        }
                        else
                        {                            
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VALUE_OUT_OF_RANGE, "Measurement value should be within the current power sweep range.", "Not Allowed.");
                        }
                    }
                    else
                    {
                        this.alignPointMeasVal = val;
                    }
                    
                    if (AlignPointMeasValChangeEvent != null)
                    {
                        this.AlignPointMeasValChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private bool isPowerInSelected = true;
        public bool IsPowerInSelected
        {
            get
            {
                return this.isPowerInSelected;
            }
            set
            {
                try
                {
                    // Changing this mode does not re-check an alignPointMeasVal that was stored
                    // under the other mode.
                    this.isPowerInSelected = value;
                    if (IsPowerInSelectedChangeEvent != null)
                    {
                        this.IsPowerInSelectedChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private bool isNormOn = true;
        public bool IsNormOn
        {
            get
            {
                return this.isNormOn;
            }
            set
            {
                try
                {
                    this.isNormOn = value;
                    if (IsNormOnChangeEvent != null)
                    {
                        this.IsNormOnChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        #endregion Accessors

        #region Serialization and Deserialization

        /// <summary>
        /// Holds the file values converted to real/imag by ConvertToRealImag. It is cleared at the
        /// start of each conversion.
        /// </summary>
        private List<FloatComplex> fileValueList = new List<FloatComplex>();
        /// <summary>
        /// The file's input-power column from the last load that passed the power check. It is the
        /// x-axis for every interpolation of fileValueList.
        /// </summary>
        private List<Double> fileInputPowList = new List<Double>();

        /// <summary>
        /// Deserialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public PowerSweepEde(SerializationInfo info, StreamingContext context)
        {
          
            try
            {                
                // Entries are matched by name. Unknown names are skipped, and missing names keep
                // the field initializer defaults. chanNum is not stored, so it must be assigned
                // before this object touches its channel.
                foreach (var entry in info)
                {
                    switch (entry.Name)
                    {
                        case "Delimiter":
                            this.delimiter = (MTEnum.DelimiterEnum)entry.Value;
                            break;
                        case "FileValueFormat":
                            this.fileValueFormat = (MTEnum.PowSweepFileFormat)entry.Value;
                            break;
                        case "AlignMethod":
                            this.alignMethod = (MTEnum.AlignmentMethod)entry.Value;
                            break;
                        case "AlignPointFileVal":
                            this.alignPointFileVal = (double)entry.Value;
                            break;
                        case "AlignPointMeasVal":
                            this.alignPointMeasVal = (double)entry.Value;
                            break;
                        case "IsPowerInSelected":
                            this.isPowerInSelected = (bool)entry.Value;
                            break;
                        case "IsNormOn":
                            this.isNormOn = (bool)entry.Value;
                            break;                      
                        case "FileDataAvailable":
                            // Only the flag is restored: no handler is subscribed, and the getter
                            // still re-checks that the channel file exists.
                            this.fileDataAvailable = (bool)entry.Value;
                            break;
                       
                        default:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PowerSweepEde", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Only the settings and the flag are written; the file contents and loaded buffers
                // are not.
                info.AddValue("Delimiter", this.delimiter);
                info.AddValue("FileValueFormat", this.fileValueFormat);
                info.AddValue("AlignMethod", this.alignMethod);
                info.AddValue("AlignPointFileVal", this.alignPointFileVal);
                info.AddValue("AlignPointMeasVal", this.alignPointMeasVal);
                info.AddValue("IsPowerInSelected", this.isPowerInSelected);
                info.AddValue("IsNormOn", this.isNormOn);
                info.AddValue("FileDataAvailable", this.fileDataAvailable);                
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so info may hold only the entries added
                // before the error.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PowerSweepEde.", ex);
            }
        }

        public void InitializeFromClone(IPowerSweepEde clone)
        {
            try
            {
                if (clone != null)
                {
                    // Values are read through the clone's getters, so clone.FileDataAvailable
                    // re-checks the clone's own channel file.
                    this.delimiter = clone.Delimiter;
                    this.fileValueFormat = clone.FileValueFormat;
                    this.alignMethod = clone.AlignMethod;
                    this.alignPointFileVal = clone.AlignPointFileVal;
                    this.alignPointMeasVal = clone.AlignPointMeasVal;
                    this.isPowerInSelected = clone.IsPowerInSelected;
                    this.isNormOn = clone.IsNormOn;
                    this.fileDataAvailable = clone.FileDataAvailable;
                    // LoadFile reads this channel's copy and its message is discarded. If the load
                    // leaves the flag false, SetToDefault wipes every setting and deletes the
                    // copy. When trace file mode is not allowed, LoadFile does nothing and the
                    // cloned flag stands.
                    LoadFile();
                    if (!this.fileDataAvailable)
                        SetToDefault();
                }
                else
                    SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of PowerSweepEde", ex);
            }
        }

        /// <summary>
        /// Fields are written directly, so no change events fire and the sweep-type handler stays
        /// as it was. The channel copy is deleted.
        /// </summary>
        public void SetToDefault()
        {
            this.delimiter = MTEnum.DelimiterEnum.TAB;
            this.fileValueFormat = MTEnum.PowSweepFileFormat.PARAMETER;
            this.alignMethod = MTEnum.AlignmentMethod.POWER;
            this.alignPointFileVal = 0.0;
            this.alignPointMeasVal = 0.0;
            this.isPowerInSelected = true;
            this.isNormOn = true;
            this.fileDataAvailable = false;
            DeleteFile();
        }

        /// <summary>
        /// Only chanNum is set; every other field keeps its initializer default.
        /// </summary>
        public PowerSweepEde(MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
        }

        void CurrentApplication_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            // When the new sweep type is anything but POWER, trace math on traces 0 to 15 is set
            // to OFF, ending file mode on those traces.
            if (CurrentChannel.CurrentApplication.SweepType != MTEnum.SweepTypeEnum.POWER)
            {
                for (int trcNum = 0; trcNum < 16; trcNum++)
                {
                    CurrentChannel.CurrentApplication.TraceCollection[trcNum].TraceMath.TraceMathDataMode = MTEnum.TraceMathDataModeEnum.OFF;
                }
            }
        }
#endregion Serialization

        #region File Mode New Code

        private MTEnum.PowerSweepEdeErrorEnum GetErrorCode(TraceMathFileReader.Status statusCode)
        {
            // Any status not listed falls through the default case and keeps NO_ERROR.
            MTEnum.PowerSweepEdeErrorEnum errCode = MTEnum.PowerSweepEdeErrorEnum.NO_ERROR;
            switch (statusCode)
            {
                case TraceMathFileReader.Status.FileNotFound:
                    errCode = MTEnum.PowerSweepEdeErrorEnum.FILE_NOT_FOUND_ERROR;
                    break;
                case TraceMathFileReader.Status.InvalidFile:
                    errCode = MTEnum.PowerSweepEdeErrorEnum.INVALID_FILE_ERROR;
                    break;
                case TraceMathFileReader.Status.InvalidLineFound:
                    errCode = MTEnum.PowerSweepEdeErrorEnum.INVALID_LINE_ERROR;
                    break;
                case TraceMathFileReader.Status.NoDataLineFound:
                    errCode = MTEnum.PowerSweepEdeErrorEnum.NO_DATA_LINE_ERROR;
                    break;
                case TraceMathFileReader.Status.ReadSuccess:
                    errCode = MTEnum.PowerSweepEdeErrorEnum.NO_ERROR;
                    break;
                default:
                    break;
            }
            return errCode;
        }

        List<FloatComplex> fileBuffer = new List<FloatComplex>();

        private PostProcessing.TraceMathFileReader TraceMathFileReader
        {
            get
            {
                // A single reader is reused across loads, so InputPower, FileBuf and
                // InvalidLineNumber reflect the latest load.
                if (traceMathFileReader == null)
                {
                    traceMathFileReader = new TraceMathFileReader();
                }
                return traceMathFileReader;
            }
        }

        private Boolean AllowTraceFileMode
        {
            get
            {
                // True only when the PALinearizerTool_045 option is available. If checking the
                // configuration throws, the error is logged and false is returned.
                bool allowTFMode = false;
                try
                {
                    if (SystemControl.Instance.Configuration.OptionsAvailable.PALinearizerTool_045)
                    {
                        allowTFMode = true;
                    }
                    return allowTFMode;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception occur when trying to check AllowTraceFileMode.", ex);
                    return allowTFMode;
                }
            }
        }

        public IPowerSweepEdeMsg LoadAndEnableFileMode()
        {
            IPowerSweepEdeMsg psedeMsg = null;
            try
            {
                // File mode is switched on for the active trace only after a clean load, or when
                // the only problem is a sweep range wider than the file
                // (POWER_BEYOND_MIX_MAX_ERROR). The message is returned in every case.
                psedeMsg = LoadFile();
                if (psedeMsg.ErrorCode == MTEnum.PowerSweepEdeErrorEnum.NO_ERROR
                    || psedeMsg.ErrorCode == MTEnum.PowerSweepEdeErrorEnum.POWER_BEYOND_MIX_MAX_ERROR)
                {
                    CurrentChannel.CurrentApplication.TraceCollection.ActiveTrace.TraceMath.TraceMathDataMode = MTEnum.TraceMathDataModeEnum.FILE;
                }
            }
            catch (VNAException.VNAArgumentException vae)
            {
                throw vae;
            }
            return psedeMsg;
        }

        public IPowerSweepEdeMsg LoadFile()
        {
            // Starts as FILE_LOAD_ERROR, so when trace file mode is not allowed the returned
            // message reports that and no state changes.
            MTEnum.PowerSweepEdeErrorEnum loadStatus = MTEnum.PowerSweepEdeErrorEnum.FILE_LOAD_ERROR;
            // Stays -1 unless the reader reports an invalid line.
            int invalidLineNum = -1;
            try
            {

                if (AllowTraceFileMode)
                {
                    TraceMathFileReader.Status status = TraceMathFileReader.LoadInputFile(FileName, Delimiter);
                    if (status == TraceMathFileReader.Status.ReadSuccess)
                    {
                        // The first and last input powers are taken as the file's range and
                        // compared with the current port's effective start and stop powers.
                        loadStatus = CheckPowerMatch(TraceMathFileReader.InputPower[0], TraceMathFileReader.InputPower[TraceMathFileReader.InputPower.Count - 1],
                                                                                   CurrentChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.EffStartPower,
                                                                                   CurrentChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort.EffStopPower);

                        // On POWER_NOT_MATCH_ERROR the previously loaded lists and the
                        // availability flag are left untouched.
                        if (loadStatus != MTEnum.PowerSweepEdeErrorEnum.POWER_NOT_MATCH_ERROR)
                        {
                            // Input power must be in place before conversion, because the
                            // PARAMETER format subtracts it from each file value.
                            fileInputPowList = TraceMathFileReader.InputPower;
                            bool rawFileStatus = ConvertToRealImag(TraceMathFileReader.FileBuf);
                            if (rawFileStatus)
                            {
                                // The flag is set before UpdateDataForCurrentSweep(false) because
                                // that method checks it. Passing false stops it from calling
                                // LoadFile again.
                                FileDataAvailable = true;
                                UpdateDataForCurrentSweep(false);
                            }
                            else
                            {
                                loadStatus = MTEnum.PowerSweepEdeErrorEnum.FILE_LOAD_ERROR;
                                FileDataAvailable = false;
                            }
                        }
                    }
                    else
                    {
                        loadStatus = GetErrorCode(status);
                        FileDataAvailable = false;
                        if (loadStatus == MTEnum.PowerSweepEdeErrorEnum.INVALID_LINE_ERROR)
                        {
                            invalidLineNum = TraceMathFileReader.InvalidLineNumber;
                        }
                    }
                }
            }
            catch (VNAException.VNAArgumentException vae)
            {
                // Argument exceptions reach the caller; any other exception is turned into a
                // FILE_LOAD_ERROR message.
                loadStatus = MTEnum.PowerSweepEdeErrorEnum.FILE_LOAD_ERROR;
                throw vae;
            }
            catch (Exception ex)
            {
                loadStatus = MTEnum.PowerSweepEdeErrorEnum.FILE_LOAD_ERROR;
            }

            return GenerateErrorMsg(loadStatus, invalidLineNum);
        }

        private List<Double> outputPowerList = new List<double>();
        /// <summary>
        /// This list and the ones below it are sized and zeroed by ResizeProcessingBuffersIfNeeded.
        /// effectiveInputPowerList is rebuilt by UpdateInputPowerList.
        /// </summary>
        private List<Double> measDataInDB = new List<double>();
        private List<Double> measPhaseInDegree = new List<Double>();
        private List<Double> indexList = new List<double>();
        private List<Double> pOutCurMeasure = new List<double>();
        private List<Double> effectiveInputPowerList = new List<double>();

        private void CalculateOutput(List<FloatComplex> measRespData, MTEnum.MathOperationEnum opType, List<FloatComplex> outputBuffer)
        {
            // Interpolates the file values at each point of indexList into fileBuffer, which is
            // then read index by index against the measurement.
            InterpFileData(fileInputPowList, indexList, fileValueList, fileBuffer);

            // Runs over outputBuffer's count, so measRespData and fileBuffer must be at least that
            // long. OFF and unknown operations leave outputBuffer unchanged.
            for (int curPoint = 0; curPoint < outputBuffer.Count; ++curPoint)
            {
                switch (opType)
                {
                    case MTEnum.MathOperationEnum.ADD:
                        outputBuffer[curPoint] = measRespData[curPoint] + fileBuffer[curPoint];
                        break;
                    case MTEnum.MathOperationEnum.SUB:
                        outputBuffer[curPoint] = measRespData[curPoint] - fileBuffer[curPoint];
                        break;
                    case MTEnum.MathOperationEnum.MULT:
                        outputBuffer[curPoint] = measRespData[curPoint] * fileBuffer[curPoint];
                        break;
                    case MTEnum.MathOperationEnum.DIV:
                        outputBuffer[curPoint] = measRespData[curPoint] / fileBuffer[curPoint];
                        break;
                    case MTEnum.MathOperationEnum.OFF:
                        break;
                    default:
                        break;
                }
            }

            // Each point is divided by the original first point, so point 0 becomes 1+0j. For
            // example, [2+0j, 4+2j] becomes [1+0j, 2+1j].
            if (isNormOn)
            {
                // Copy first element
                FloatComplex encData = outputBuffer[0];

                // Perform normalization on each element and overwrite previous values
                for (int curPoint = 0; curPoint < outputBuffer.Count; curPoint++)
                {
                    outputBuffer[curPoint] = outputBuffer[curPoint] / encData;
                }
            }
        }

        private void ResizeProcessingBuffersIfNeeded(int buffSize)
        {
            // Only fileBuffer's count is compared. On a mismatch all six buffers are cleared and
            // refilled with zeros to buffSize.
            if (fileBuffer.Count != buffSize)
            {
                fileBuffer.Clear();
                measDataInDB.Clear();
                measPhaseInDegree.Clear();
                indexList.Clear();
                pOutCurMeasure.Clear();
                currFileDataBuf.Clear();
                for (int count = 0; count < buffSize; count++)
                {
                    fileBuffer.Add(new FloatComplex(0.0f, 0.0f));
                    measDataInDB.Add(0.0);
                    measPhaseInDegree.Add(0.0);
                    indexList.Add(0.0);
                    pOutCurMeasure.Add(0.0);
                    currFileDataBuf.Add(new FloatComplex(0.0f, 0.0f));
                }
            }
        }

        public void PerformFileMathOperation(List<FloatComplex> measRespData, MTEnum.MathOperationEnum opType, List<FloatComplex> outputBuffer)
        {
            // measDataInDB is filled first, and every loop below reads it by index up to
            // effectiveInputPowerList's count.
            UpdateMeasurementData(measRespData);
            // INDEX uses the measured output power, input plus gain, as the index. For example, an
            // input of -10 with a gain of 15 dB gives index 5.
            if (AlignMethod == MTEnum.AlignmentMethod.INDEX)
            {
                for (int i = 0; i < effectiveInputPowerList.Count; i++)
                {
                    indexList[i] = effectiveInputPowerList[i] + measDataInDB[i];
                }
            }
            else
            {
                for (int i = 0; i < effectiveInputPowerList.Count; i++)
                {
                    pOutCurMeasure[i] = effectiveInputPowerList[i] + measDataInDB[i];
                }

                if (IsPowerInSelected)
                {
                    // Output power is interpolated at the measured alignment input, and the whole
                    // curve is then shifted to meet the file value. For example, if Pout at -10 is
                    // 5 and the file value is 3, every index drops by 2.
                    double interpValPout = PerformLinearInterp(effectiveInputPowerList, alignPointMeasVal, pOutCurMeasure);
                    for (int i = 0; i < pOutCurMeasure.Count; i++)
                    {
                        indexList[i] = pOutCurMeasure[i] - (interpValPout - alignPointFileVal);
                    }
                }
                else
                {
                    // With power-in off, the two alignment values are subtracted directly and that
                    // constant shift is applied to every point.
                    double diffVal = alignPointMeasVal - alignPointFileVal;
                    for (int i = 0; i < pOutCurMeasure.Count; i++)
                    {
                        indexList[i] = pOutCurMeasure[i] - diffVal;
                    }
                }
            }

            CalculateOutput(measRespData, opType, outputBuffer);
        }

        // Linear interpolation
        private double PerformLinearInterp(List<Double> inputPow, double index, List<Double> outputPow)
        {
            double interp;
            double p1 = 0, p2 = 0, pIn1 = 0, pIn2 = 0;

            // Find range !!
            for (int i = 0; i < inputPow.Count - 1; i++)
            {
                // Picks the first segment that brackets index. An index below the first point uses
                // segment 0, and if nothing brackets it the last segment (i == Count-2) is used.
                // For example, with inputs [-20, -10, 0] and index 5, the segment -10..0 is
                // chosen.
                if ((index >= inputPow[i] && index <= inputPow[i + 1]) || index < inputPow[0] || i == inputPow.Count - 2)
                {
                    // If no segment brackets the index, the nearest end segment is used: the
                    // first below the list, the last above it.
                    p1 = inputPow[i]; p2 = inputPow[i + 1];
                    pIn1 = outputPow[i]; pIn2 = outputPow[i + 1];
                    break;
                }
            }

            // Interpolate
            try
            {
                // Points outside the chosen segment are extrapolated along its line. For example,
                // with p1=-10, p2=0, pIn1=5, pIn2=12 and index 5, the slope is 0.7 and the result
                // is 5 + 15*0.7 = 15.5.
                double Slope = (pIn2 - pIn1) / (p2 - p1);
                interp = pIn1 + (index - p1) * Slope;
            }
            catch
            {
                interp = pIn1;
            }
            return interp;
        }
        /// <summary>
        /// Convert the measured data to magnitude in dB and phase in degrees
        /// </summary>
        private void UpdateMeasurementData(List<FloatComplex> currentMeasRespData)
        {

            for (int i = 0; i < currentMeasRespData.Count; i++)
            {
                FloatComplex measData = currentMeasRespData[i];
                // 10*log10 of the squared magnitude equals 20*log10 of the magnitude. For example,
                // 3+4j gives 10*log10(25) ≈ 13.98 dB and a phase of about 53.13 degrees.
                measDataInDB[i] = (double)(10 * NMathFunctions.Log10(measData.Real * measData.Real + measData.Imag * measData.Imag));
                measPhaseInDegree[i] = (180 / Math.PI) * Math.Atan2(measData.Imag, measData.Real);
            }
        }

        private MTEnum.PowerSweepEdeErrorEnum CheckPowerMatch(Double inpFileStartPower, Double inpFileStopPower, Double sweepStartPower, Double sweepStopPower)
        {
            MTEnum.PowerSweepEdeErrorEnum status = MTEnum.PowerSweepEdeErrorEnum.NO_ERROR;
            // Disjoint ranges are rejected, while partial overlap is only a warning. For example,
            // with a file spanning -30..0, a sweep of -20..10 gives POWER_BEYOND_MIX_MAX_ERROR and
            // a sweep of 5..10 gives POWER_NOT_MATCH_ERROR.
            if ((sweepStopPower < inpFileStartPower) || (sweepStartPower > inpFileStopPower))
            {
                status = MTEnum.PowerSweepEdeErrorEnum.POWER_NOT_MATCH_ERROR;
            }
            else if ((sweepStartPower < inpFileStartPower) || (sweepStopPower > inpFileStopPower))
            {
                status = MTEnum.PowerSweepEdeErrorEnum.POWER_BEYOND_MIX_MAX_ERROR;
            }
            return status;
        }

        private void InterpFileData(List<Double> inputPow, List<double> indexList, List<FloatComplex> fileList, List<FloatComplex> outFileList)
        {            
            //Interp
            IIApplicationAccessPoint currPointsCollection = ChannelAccessPointsCollection.Instance[this.chanNum].ActiveAppAccessPointObj;
            // The spline is delegated to the calibration module of this channel's active
            // application. Its results land in outFileList, which the callers read afterwards.
            currPointsCollection.BaseCalModule.interpSpline(inputPow, indexList, fileList, outFileList);            
        }


        private bool ConvertToRealImag(List<FloatComplex> fileBuffer)
        {
            bool convertStatus = true;
            // The list is cleared before conversion. On an exception the method returns false and
            // the list may be left partly filled.
            fileValueList.Clear();
            try
            {
                // Convert Buffer based on user input type
                switch (FileValueFormat)
                {
                    case MTEnum.PowSweepFileFormat.MAGNITUDE_PHASE:
                        for (int i = 0; i < fileBuffer.Count; i++)
                        {
                            fileValueList.Add(ConvertLinMagPhaseToRI(fileBuffer[i]));
                        }
                        break;
                    case MTEnum.PowSweepFileFormat.LOG_MAGNITUDE_PHASE:
                        for (int i = 0; i < fileBuffer.Count; i++)
                        {
                            fileValueList.Add(ConvertLogMagPhaseToRI(fileBuffer[i]));
                        }
                        break;
                    case MTEnum.PowSweepFileFormat.PARAMETER:
                    {
                        // The first column is turned into gain in dB by subtracting input power,
                        // and the second column is kept as phase in degrees. For example, an input
                        // of -10 with a file value of 5 gives 15 dB, about 5.62 linear.
                        List<double> paramList = new List<double>();
                        
                            // The count comes from the reader's ListSize, so fileBuffer and
                            // fileInputPowList must each hold at least that many entries.
                            for(int i =0; i < traceMathFileReader.ListSize; i++)
                            {
                                paramList.Add(fileBuffer[i].Real - fileInputPowList[i]);
                            }
                      
                        for (int i = 0; i < paramList.Count; i++)
                        {
                            fileValueList.Add(ConvertLogMagPhaseToRI(new FloatComplex(paramList[i], fileBuffer[i].Imag)));
                        }
                        break;
                    }
                    
                    case MTEnum.PowSweepFileFormat.REAL_IMAG:
                        // REAL_IMAG values are already complex and are taken as they are.
                        fileValueList.AddRange(fileBuffer);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                convertStatus = false;
            }
            return convertStatus;
        }
         

        private FloatComplex ConvertDbDegreeToRI(double db, double degree)
        {
            FloatComplex fc;
            float linMag = (float)(Math.Pow(10.0, db / 20.0));
            float phase = (float)(degree * (Math.PI / 180.0));
            fc.Real = linMag * NMathFunctions.Cos(phase);
            fc.Imag = linMag * NMathFunctions.Sin(phase);
            return fc;
        }

        private FloatComplex ConvertLogMagPhaseToRI(FloatComplex fileValue)
        {
            FloatComplex fc;
            // The first component is read as dB and the second as degrees. For example, 20 dB at
            // 90 degrees gives a linear magnitude of 10, roughly 0+10j.
            float linMag = (float)(Math.Pow(10.0, (fileValue.Real/20.0f)));
            float phase = (float)(fileValue.Imag * (Math.PI / 180.0));
            fc.Real = linMag * NMathFunctions.Cos(phase);
            fc.Imag = linMag * NMathFunctions.Sin(phase);
            return fc;
        }

        private FloatComplex ConvertLinMagPhaseToRI(FloatComplex fileValue)
        {
            FloatComplex fc;
            float phase = (float)(fileValue.Imag * (Math.PI / 180.0));
            // The first component is already a linear magnitude. For example, 2 at 180 degrees
            // gives about -2+0j.
            fc.Real = fileValue.Real * NMathFunctions.Cos(phase);
            fc.Imag = fileValue.Real * NMathFunctions.Sin(phase);
            return fc;
        }

        private void UpdateInputPowerList()
        {
            // The list is cleared on every call and stays empty unless the sweep type is POWER.
            effectiveInputPowerList.Clear();
            if (CurrentChannel.CurrentApplication.SweepType == MTEnum.SweepTypeEnum.POWER)
            {
                List<float> currPowerList = ((PowerSweepPortPower)CurrentChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.CurrentPort).EffPowerList;
                // The last entry of EffPowerList is left out. For example, 5 powers yield 4
                // processing points, and every processing buffer is sized to 4.
                ResizeProcessingBuffersIfNeeded(currPowerList.Count - 1);
                for (int i = 0; i < currPowerList.Count - 1; i++)
                {
                    effectiveInputPowerList.Add(currPowerList[i]);
                }
            }
        }

        private List<FloatComplex> currFileDataBuf = new List<FloatComplex>();

        private void UpdateDataForCurrentSweep(Boolean loadFile)
        {
            if (loadFile)
            {
                LoadFile();
            }
            // Interpolation runs only with available data, a non-empty input-power list and a
            // power sweep; otherwise currFileDataBuf keeps its old contents.
            if (FileDataAvailable && fileInputPowList.Count > 0 && CurrentChannel.CurrentApplication.SweepType == MTEnum.SweepTypeEnum.POWER)
            {
                bool locked = false;
                List<FloatComplex> lockedBuf = currFileDataBuf;
                try
                {
                    // The lock is taken on the list that CurrentFileDataBuf exposes, so readers
                    // can lock the same object. Resizing clears and refills that list in place.
                    // The locked flag makes sure Exit runs only after a successful Enter.
                    Monitor.Enter(lockedBuf, ref locked);

                    UpdateInputPowerList();
                    InterpFileData(fileInputPowList, effectiveInputPowerList, fileValueList, currFileDataBuf);
                }
                finally
                {
                    if (locked)
                    {
                        Monitor.Exit(lockedBuf);
                    }
                }
            }
        }

        public void UpdateDataForCurrentSweep()
        {
            // The public form reloads the file from disk before refreshing the sweep data.
            UpdateDataForCurrentSweep(true);
        }

        public List<FloatComplex> CurrentFileDataBuf
        {
            // Returns the live list rather than a snapshot, so its contents change on each update.
            get
            {
                return currFileDataBuf;
            }
        }

        private void ValidateDelimiter(MTEnum.DelimiterEnum delim, ref MTEnum.DelimiterEnum selectedDelimiter)
        {
            // Only TAB and COMMA are accepted. Anything else sets the ref value to TAB and then
            // throws.
            if (delim != MTEnum.DelimiterEnum.TAB && delim != MTEnum.DelimiterEnum.COMMA)
            {
                selectedDelimiter = MTEnum.DelimiterEnum.TAB;
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VALUE_OUT_OF_RANGE, "Comma or Tab should be selected as the delimiter in file.", "Not Allowed.");
            }
            else
            {
                selectedDelimiter = delim;
            }
        }

        private void ValidateFileValueFormat(MTEnum.PowSweepFileFormat fileFormat, ref MTEnum.PowSweepFileFormat selectedFileValFormat)
        {
            // All four formats are accepted; any other value sets PARAMETER through the ref and
            // then throws.
            if (fileFormat != MTEnum.PowSweepFileFormat.LOG_MAGNITUDE_PHASE && fileFormat != MTEnum.PowSweepFileFormat.MAGNITUDE_PHASE
                && fileFormat != MTEnum.PowSweepFileFormat.REAL_IMAG && fileFormat != MTEnum.PowSweepFileFormat.PARAMETER)
            {
                selectedFileValFormat = MTEnum.PowSweepFileFormat.PARAMETER;
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VALUE_OUT_OF_RANGE, "Selected file value format is not valid.", "Not Allowed.");
            }
            else
            {
                selectedFileValFormat = fileFormat;
            }
        }

        private void ValidateAlignMethod(MTEnum.AlignmentMethod alignMethod, ref MTEnum.AlignmentMethod selectedAlignMethod)
        {
            // INDEX and POWER are accepted; any other value sets POWER through the ref and then
            // throws.
            if (alignMethod != MTEnum.AlignmentMethod.INDEX && alignMethod != MTEnum.AlignmentMethod.POWER)
            {
                selectedAlignMethod = MTEnum.AlignmentMethod.POWER;
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.VALUE_OUT_OF_RANGE, "Selected alignment method is not valid.", "Not Allowed.");
            }
            else
            {
                selectedAlignMethod = alignMethod;
            }
        }

        /// <summary>
        /// Overwrites the channel's copy. Failures are passed on to the caller.
        /// </summary>
        private void CopyFile(String currentFileName)
        {
            String destFileName = GetPSEDEFileName();
                try
                {
                    // The copy overwrites any earlier copy for this channel.
                    File.Copy(currentFileName, destFileName, true);
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error copying PowerSweepEde file.", ex);
                    throw;
                }
        }

        private void DeleteFile()
        {
            // A missing file is a no-op, and deletion errors are ignored.
            try
            {
                string destFileName = GetPSEDEFileName();
                if (File.Exists(destFileName))
                {
                    File.Delete(destFileName);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private IPowerSweepEdeMsg GenerateErrorMsg(MTEnum.PowerSweepEdeErrorEnum errType, int errValue)
        {
            // The message carries the error code and the invalid line number, which is -1 when
            // there is none.
            IPowerSweepEdeMsg msg = new PowerSweepEdeMsg(errType, errValue);
            return msg;
        }

        #endregion File Mode New Code

        #endregion IPowerSweepEde Members
    }
}
