/*
 * Reduces swept spectrum-analysis raw data to one value per classical-mode sub-sweep point. It
 * takes the linear magnitude of each raw complex sample and applies the channel's detection mode:
 * peak, minimum, mean or RMS. PerformProcessing runs once per acquired block of points. It finds
 * which entries of the current sub-sweep set the block fully covers, decimates every receiver that
 * the displayed traces need, and writes the results back into the channel's trace points. It then
 * narrows the post-processing range to the decimated points. Progress is kept in static fields
 * shared by all instances, and the status event fires each time a set's entries are all consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// A post-processing block of type ClassicalSweepDecimation. It rewrites raw swept data in
    /// place, so blocks that run after it see decimated points in the range it sets.
    /// </summary>
    [Serializable]
    internal class ClassicalModeDecimation : PostProcessingControlBase, ISerializable
    {
        private readonly bool isOption49;

        #region [Fields]
        /// <summary>
        /// These fields are static, so every instance of this class shares them regardless of
        /// channel.
        /// </summary>
        private static bool sweepIsDone = false;
        private static bool neededAcquisitionReceived = false;
        /// <summary>
        /// Index of the next unprocessed entry in the current set's SubSweepLists. It is carried
        /// across PerformProcessing calls, so an acquisition delivered in several blocks resumes
        /// where the last block stopped.
        /// </summary>
        private static int subSweepPtCount = 0;
        private static object synchObject = new object();
        /// <summary>
        /// Set from outside through LockErrorDetected. At the start of a pass it is moved into
        /// alcUnlevel and cleared.
        /// </summary>
        private static bool unlevelErrorDetected = false;
        /// <summary>
        /// Makes the first entry starting at raw index 0 skip that point when its b2 equals
        /// IntMTConstants.OneComplex. It is cleared once that entry has been handled.
        /// </summary>
        private static bool alcUnlevel = false;
        /// <summary>
        /// Index of the sub-sweep set in ClassicalModeSubSweeps currently being filled; only
        /// accessed through SPASwpCnt.
        /// </summary>
        private int swpCnt;
        private int swpCntNeeded;
        private readonly bool Write_DEBUG;
        #endregion

        #region [Properties]
        private object SynchObj
        {
            get
            {
                // Recreates the lock object if it is ever null, so the TimedLock calls below
                // always get an object to lock.
                if (synchObject == null)
                    synchObject = new Object();
                return synchObject;
            }
        }

        public int SPASwpCnt
        {
            get
            {
                int rtn = 0;
                // TimedLock is taken with a 30-second timeout so that reads and writes of the
                // counter are serialized with LockErrorDetected.
                using (TimedLock lockThis = TimedLock.Lock(SynchObj, new TimeSpan(0, 0, 30)))
                {
                    rtn = this.swpCnt;
                }
                return rtn;
            }
            set
            {
                using (TimedLock lockThis = TimedLock.Lock(SynchObj, new TimeSpan(0, 0, 30)))
                {
                    this.swpCnt = value;
                    // Wraps to the first set once every set has been used. Example: with 3 sets,
                    // setting 3 stores 0, so the increment in PerformProcessing cycles 0, 1, 2, 0.
                    if (value >= this.TotalSweepsNeeded)
                        this.swpCnt = 0;
                }
            }
        }

        /// <summary>
        /// Lets other code flag an unlevel condition; PerformProcessing reads and clears it
        /// whenever a block starting at raw index 0 arrives.
        /// </summary>
        public bool LockErrorDetected
        {
            get
            {
                bool rtn;
                using (TimedLock tl = TimedLock.Lock(SynchObj, new TimeSpan(0, 0, 30)))
                {
                    rtn = unlevelErrorDetected;
                }
                return rtn;
            }
            set
            {
                using (TimedLock tl = TimedLock.Lock(SynchObj, new TimeSpan(0, 0, 30)))
                {
                    unlevelErrorDetected = value;
                }
            }
        }
        #endregion

        #region [Events]
        /// <summary>
        /// Raised with the channel number each time all entries of one sub-sweep set have been
        /// decimated.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.ChannelEnum>> ClassicalModeDecimationProcessorStatusEvent;
        #endregion

        #region [Constructors]
        public ClassicalModeDecimation(IIActionClass action) : base(action, MTEnum.PostProcessingBlockType.ClassicalSweepDecimation)
        {
            isOption49 = SystemControl.Instance.Configuration.OptionsAvailable.SpectrumAnalysis_049;
        }

        /// <summary>
        /// Deserialization reads nothing, so instance fields keep default values and the base class
        /// is built through its parameterless constructor.
        /// </summary>
        private ClassicalModeDecimation(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        #region [ISerializable Implementation]
        /// <summary>
        /// Stores no state; only the type itself is recorded.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        #region [Public Methods]
        /// <summary>
        /// Starts from the first entry of the first set and caches the channel's needed sweep count
        /// from processingParams.
        /// </summary>
        public void InitializeProcessor()
        {
            subSweepPtCount = 0;
            this.SPASwpCnt = 0;
            swpCntNeeded = this.processingParams.ChSweepCountNeeded;
        }
        /// <summary>
        /// Restarts at the first entry but keeps the current set index, unlike InitializeProcessor.
        /// </summary>
        public void ResetSubSweepPtCount()
        {
            subSweepPtCount = 0;
        }
        #endregion

        #region [Public Props]
        /// <summary>
        /// Unlocked access to the shared flag. PerformProcessing leaves it true only after a call
        /// that decimated at least one entry.
        /// </summary>
        public bool NeededAcquisitionReceived
        {
            get { return neededAcquisitionReceived; }
            set { neededAcquisitionReceived = value; }
        }

        /// <summary>
        /// Number of sub-sweep sets to cycle through: 1 when multiple sweeps are off, otherwise the
        /// count of ClassicalModeSubSweeps. SPASwpCnt wraps against this value.
        /// </summary>
        public int TotalSweepsNeeded
        {
            get
            {
                int rtn = 1;
                SpectrumAnalysis spa = (SpectrumAnalysis)this.channelComponents.SpectrumAnalysisSetup;
                if (spa.IsMultipleSweepInUse)
                {
                    rtn = spa.ClassicalModeSubSweeps.Count;
                }
                return rtn;
            }
        }
        #endregion

        #region [Private Methods]
        /// <summary>
        /// Builds the receiver mask for one driving port by OR-ing the port's bit field mask of
        /// every displayed trace's response. Mixed-mode responses use the first entry of their bit
        /// field collection. A zero result means no receiver needs decimation.
        /// </summary>
        private ushort GetMeasBit(MTEnum.PortNumberEnum port)
        {
            ITraceCollection traceCollection = this.channelComponents.TraceCollection;
            List<MTEnum.TraceEnum> displayTraceList = traceCollection.GetDisplayTraceList(traceCollection.NumberOfDisplayTrace);

            ushort theMask = 0;

            foreach (AC_MiddleTierPublic.MTEnum.TraceEnum traceId in displayTraceList)
            {
                if (traceCollection[(int)traceId].IsDisplay)
                {
                    Response testResponse = (Response)traceCollection[(int)traceId].Response;

                    if (testResponse.ParamName == MTEnum.ResponseEnum.MixedMode)
                    {
                        MixedModeResponse mix = testResponse as MixedModeResponse;
                        ResponseTableBitFieldCollection bfc_I = mix.BitFieldCollection;
                        theMask |= bfc_I[0][(int)port].Mask;
                    }
                    else
                    {
                        theMask |= testResponse.BitField[(int)port].Mask;
                    }
                }
            }
            return theMask;
        }

        /// <summary>
        /// Plain complex modulus computed in float, e.g. 3 + 4i gives 5.
        /// </summary>
        private float GetComplexLinMagnitude(FloatComplex rawData)
        {
            float a = (float)rawData.Real;
            float b = (float)rawData.Imag;
            float result = (float)NMathFunctions.Sqrt(a * a + b * b);
            return result;
        }

        /// <summary>
        /// Makes downstream blocks work only on the decimated points. Example: start 4, stop 7
        /// gives TotalNumPoints 4.
        /// </summary>
        private void SetStartStopIndexForPostProcessing(int startIndex, int stopIndex)
        {
            this.processingParams.StartIndex = startIndex;
            this.processingParams.StopIndex = stopIndex;
            this.processingParams.TotalNumPoints = stopIndex - startIndex + 1;
        }
        #endregion

        #region [Public Methods]
        public override void PerformProcessing()
        {
            try
            {
                // Nothing is done while the hold function is set to frequency.
                if (SystemControl.Instance.HoldSetup[this.ChanNum].Function == MTEnum.HoldFunctionEnum.Freq)
                    return;
                // Runs only for swept spectrum analysis that is on and uses classical decimation;
                // otherwise the shared flag keeps its previous value.
                if (!SystemControl.Instance.SpectrumAnalysisObjectCreated ||
                    !this.ChannelComponents.SpectrumAnalysisSetup.IsOn ||
                    this.ChannelComponents.SpectrumAnalysisSetup.SweepMode != MTEnum.SAMode.Swept ||
                    !((SpectrumAnalysis)this.channelComponents.SpectrumAnalysisSetup).IsUsingClassicalDecimation)
                    return;

                neededAcquisitionReceived = false;

                IPostProcessingParam myPostProcessingParam = this.ChannelComponents.PostProcessingParam;

                // Held for the whole block so that the trace point rewrite and the range update
                // happen under the channel's post-processing lock.
                lock (myPostProcessingParam.SynchObject)
                {
                    ChannelData chanData = this.ChannelComponents.ChannelData;
                    MTEnum.PortNumberEnum curDrivingPort = processingParams.CurrentDrivingPort;
                    SpectrumAnalysis spa = (SpectrumAnalysis)this.channelComponents.SpectrumAnalysisSetup;

                    int ptStartIndex = this.processingParams.StartIndex;
                    int ptStopIndex = this.processingParams.StopIndex;

                    // A block starting at raw index 0 begins a new acquisition pass, so entry
                    // progress is reset and a pending unlevel flag is turned into a one-shot skip.
                    if (ptStartIndex.Equals(0))
                    {
                        subSweepPtCount = 0;

                        if (this.LockErrorDetected)
                        {
                            alcUnlevel = true;
                            this.LockErrorDetected = false;
                        }
                    }
                    int totalNeededPoint = 0;
                    ResponseTableBitField bfTest = new ResponseTableBitField(this.GetMeasBit(curDrivingPort));
                    bool doSomething = bfTest.AnyOn();
                    // Counts consecutive entries, starting at the resume index, whose raw
                    // StopIndex lies within this block. Example: entry stops 9, 19 and 29 with
                    // block stop 22 count two entries. The third waits for a later block.
                    if (doSomething)
                    {
                        for (int i = subSweepPtCount; i < spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists.Count; i++)
                        {
                            if (ptStopIndex < spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists[i].StopIndex)
                            {
                                break;
                            }
                            totalNeededPoint++;
                        }
                    }
                    // No entry is complete yet, or no receiver is displayed, so the range is left
                    // untouched and the flag stays false.
                    if (totalNeededPoint == 0)
                    {
                        neededAcquisitionReceived = false;
                        return;
                    }
                    if (doSomething)
                    {
                        for (int subSweepLoopCnt = subSweepPtCount; subSweepLoopCnt < (subSweepPtCount + totalNeededPoint); subSweepLoopCnt++)
                        {
                            // ptStart..ptStop is the entry's raw sample range; SubSweepNum is the
                            // output point the decimated value is written to.
                            int ptStart = spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists[subSweepLoopCnt].StartIndex;
                            int ptStop = spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists[subSweepLoopCnt].StopIndex;
                            int subSweepNumIndx = spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists[subSweepLoopCnt].SubSweepNum;
                            MTEnum.SADetectionMode detection = spa.ClassicalDetectionMode;
                            // Applies only to an entry that starts at raw index 0. It drops that
                            // first sample when its b2 equals IntMTConstants.OneComplex, and the
                            // flag is cleared either way.
                            if (alcUnlevel && ptStart == 0)
                            {
                                if (chanData.TracePoints[curDrivingPort][0].b2.Equals(IntMTConstants.OneComplex))
                                    ptStart++;
                                alcUnlevel = false;
                            }
                            List<float> linMagLst = null;

                            // Each enabled receiver is reduced separately from the same raw range.
                            // The result replaces that receiver's value at the SubSweepNum
                            // position in the same list that holds the raw samples.
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.A1))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.A1);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].a1 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_A1_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].a1, spa.ClassicalDetectionMode);
                            }
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.A2))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.A2);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].a2 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_A2_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].a2, spa.ClassicalDetectionMode);
                            }
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.A3))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.A3);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].a3 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_A3_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].a3, spa.ClassicalDetectionMode);
                            }
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.A4))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.A4);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].a4 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_A4_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].a4, spa.ClassicalDetectionMode);

                            }
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.B1))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.B1);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].b1 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_B1_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].b1, spa.ClassicalDetectionMode);
                            }
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.B2))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.B2);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].b2 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_B2_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].b2, spa.ClassicalDetectionMode);
                            }
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.B3))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.B3);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].b3 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_B3_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].b3, spa.ClassicalDetectionMode);
                            }
                            if (bfTest.AnyOn(MTEnum.ParamDefEnum.B4))
                            {
                                linMagLst = ConvertRealImagToLinMag(chanData.TracePoints[curDrivingPort], ptStart, ptStop, MTEnum.ParamDefEnum.B4);
                                chanData.TracePoints[curDrivingPort][subSweepNumIndx].b4 = HandleDetectionMode(detection, linMagLst);
                                WriteSubSweepData(this.ChanNum.ToString() + "_SubSweepData_B4_", subSweepLoopCnt, linMagLst, chanData.TracePoints[curDrivingPort][subSweepLoopCnt].b4, spa.ClassicalDetectionMode);
                            }
                        }

                        // localEnd is one past the last entry processed. The first and last of
                        // those entries supply the SubSweepNum values used as the new start/stop
                        // range.
                        int localEnd = subSweepPtCount + totalNeededPoint;
                        this.SetStartStopIndexForPostProcessing(spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists[subSweepPtCount].SubSweepNum, spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists[localEnd - 1].SubSweepNum);
                        subSweepPtCount = localEnd;
                        // All entries of the current set are done, so progress resets, the set
                        // index advances (wrapping through SPASwpCnt), and subscribers are
                        // notified.
                        if (subSweepPtCount >= spa.ClassicalModeSubSweeps[this.SPASwpCnt].SubSweepLists.Count)
                        {
                            subSweepPtCount = 0;
                            this.SPASwpCnt++;
                            if (ClassicalModeDecimationProcessorStatusEvent != null)
                                ClassicalModeDecimationProcessorStatusEvent(this, new OneParamEventArg<MTEnum.ChannelEnum>(this.ChanNum));
                        }
                    }
                    neededAcquisitionReceived = true;
                }
            }
            catch (Exception exc)
            {
                // Any failure is logged and swallowed. This includes an empty magnitude list
                // reaching Max, Min or Average, or a rethrown debug-write error.
                // neededAcquisitionReceived then stays false.
                MtELWrapper.WriteErrorToEventLog(this.ChanNum.ToString() + " Error in Execute of SPAClassicalModeDecimation PerformProcessing " + exc.Message);
            }
        }

        /// <summary>
        /// Converts the chosen receiver's complex samples over an inclusive index range. Example:
        /// start 10, stop 19 gives 10 magnitudes. A param outside A1..B4 yields an empty list.
        /// </summary>
        private List<float> ConvertRealImagToLinMag(List<TracePoint> rawData, int startIndex, int stopIndex, MTEnum.ParamDefEnum param)
        {
            List<float> rtnLst = new List<float>();
            switch (param)
            {
                case MTEnum.ParamDefEnum.A1:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].a1));
                    }
                    break;
                case MTEnum.ParamDefEnum.A2:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].a2));
                    }
                    break;
                case MTEnum.ParamDefEnum.A3:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].a3));
                    }
                    break;
                case MTEnum.ParamDefEnum.A4:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].a4));
                    }
                    break;
                case MTEnum.ParamDefEnum.B1:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].b1));
                    }
                    break;
                case MTEnum.ParamDefEnum.B2:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].b2));
                    }
                    break;
                case MTEnum.ParamDefEnum.B3:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].b3));
                    }
                    break;
                case MTEnum.ParamDefEnum.B4:
                    for (int j = startIndex; j <= stopIndex; j++)
                    {
                        rtnLst.Add(GetComplexLinMagnitude(rawData[j].b4));
                    }
                    break;
            }
            return rtnLst;
        }

        /// <summary>
        /// Any mode other than Minimum, Mean or RMS falls back to peak. The chosen magnitude is
        /// returned as a FloatComplex built from that single real value.
        /// </summary>
        private FloatComplex HandleDetectionMode(MTEnum.SADetectionMode detectionMode, List<float> linMag)
        {
            float rtnResult;

            switch (detectionMode)
            {
                case MTEnum.SADetectionMode.Minimum:
                    rtnResult = GetMinimumValue(linMag);
                    break;
                case MTEnum.SADetectionMode.Mean:
                    rtnResult = GetMeanValue(linMag);
                    break;
                case MTEnum.SADetectionMode.RMS:
                    rtnResult = GetRMSValue(linMag);
                    break;
                default:
                    rtnResult = GetPeakValue(linMag);
                    break;
            }
            FloatComplex rtnVal = new FloatComplex(rtnResult);
            return rtnVal;
        }

        private float GetPeakValue(List<float> linMag)
        {
            // Enumerable.Max throws InvalidOperationException on an empty list; Min and Average
            // below behave the same way.
            return linMag.Max();
        }

        private float GetMinimumValue(List<float> linMag)
        {
            return linMag.Min();
        }

        private float GetMeanValue(List<float> linMag)
        {
            return linMag.Average();
        }

        /// <summary>
        /// Root of the mean of squares, accumulated in double. Example: [3, 4] gives sqrt((9 + 16)
        /// / 2), about 3.54. An empty list gives 0/0 and returns NaN instead of throwing.
        /// </summary>
        private float GetRMSValue(List<float> linMag)
        {
            float[] myArray = linMag.ToArray();

            double sum = 0;
            double mean = 0;
            float rtnResult = 0.0F;

            int total = linMag.Count;
            for (int j = 0; j < total; j++)
            {
                sum += (double)Math.Pow(myArray[j], 2);
            }
            mean = sum / (float)total;
            rtnResult = (float)Math.Sqrt(mean);
            return rtnResult;
        }

        /// <summary>
        /// Writes one text file per receiver and entry only when Write_DEBUG is true. The file
        /// holds the indexed magnitudes and the detection result, and its name is the param prefix
        /// followed by the entry index. Exceptions are rethrown to the caller.
        /// </summary>
        internal void WriteSubSweepData(string param, int subPtCnt, List<float> linMag, FloatComplex rtnValue, MTEnum.SADetectionMode detection)
        {
            try
            {
                string param1 = param;
                if (Write_DEBUG)
                {
                    string dPath = "C:\\";
                    if (!Directory.Exists(dPath + "DJData"))
                    {
                        Directory.CreateDirectory(dPath + "DJData");
                    }
                    string filePath = dPath + "\\DJData\\";
                    // An existing file with the same name is overwritten.
                    StreamWriter outFileLinMag = new StreamWriter(filePath + param + subPtCnt.ToString() + ".txt");
                    int N = linMag.Count;
                    outFileLinMag.WriteLine("----------------Linear Magnitude Data for Pt: {0} ----------------", subPtCnt.ToString());
                    for (int i = 0; i < N; i++)
                    {
                        outFileLinMag.WriteLine("{0}\t{1}", i, linMag[i]);
                    }
                    outFileLinMag.WriteLine("Result for " + detection.ToString() + "  : {0}", rtnValue.ToString());
                    outFileLinMag.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same debug pattern as WriteSubSweepData, but writes an arbitrary float list with N
        /// appended to the file name. It also does nothing unless Write_DEBUG is true.
        /// </summary>
        internal void WriteCoefficient(string param, List<float> data, int N)
        {
            try
            {
                string param1 = param;
                if (Write_DEBUG)
                {
                    string dPath = "C:\\";
                    if (!Directory.Exists(dPath + "DJData"))
                    {
                        Directory.CreateDirectory(dPath + "DJData");
                    }

                    string filePath = dPath + "\\DJData\\";
                    StreamWriter outFile = new StreamWriter(filePath + param + N.ToString() + ".txt");

                    int i = 0;
                    int M = data.Count;
                    for (i = 0; i < M; i++)
                    {
                        outFile.WriteLine("{0}\t{1}", i, data[i]);
                    }
                    outFile.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
