/*
 * Builds eye diagrams for one trace from its time-domain samples. SetupEyeDiagram has the data
 * stream generator produce a pattern, then turns the mode on, which sizes the buffers, switches
 * the trace to the eye-diagram domain and prunes limit segments. Each PerformProcessing pass then
 * convolves the trace's real samples with that pattern, copies a shifted window scaled by a gain,
 * and shades each point by how often its level occurs. ValidateSetupParams checks a parameter set
 * in a fixed order. Memory traces take a parallel path with their own parameters, stream array and
 * gain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Sweep;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The class implements ISerializable by hand, so the names written in GetObjectData must match
    /// the cases in the deserializing constructor exactly.
    /// </summary>
    [Serializable]
    internal class EyeDiagram : PostProcessingControlBase, IEyeDiagram, ISerializable
    {
        #region Private variables
        /// <summary>
        /// Owning trace. Every use that needs the time domain, limit controller or memory
        /// configuration casts it to Trace, so it must be a Trace instance.
        /// </summary>
        private IIParentTrace parentTrace;
        /// <summary>
        /// Only the main constructor assigns it here, from the parent trace's first final-data
        /// buffer.
        /// </summary>
        private IFinalData finalData;
        /// <summary>
        /// Receives the scaled, windowed convolution output in its YMagnitude list. Its point count
        /// is set to EyePlottingPoints × Persistence each time the mode is turned on.
        /// </summary>
        private IFinalData eyeDataBeforeGTC;
        /// <summary>
        /// Its ByteValues hold the per-point shade from 0 to 255 written by UpdateEyeColor, one
        /// byte for each sample of eyeDataBeforeGTC.
        /// </summary>
        private IFinalData eyeDataAfterGTC;
        private IFinalData memEyeDataAfterGTC;
        private bool eyeDiagramIsOn;
        /// <summary>
        /// Supplies CurrentDataPoints, which sizes DUTdataArray and the copy loop, and
        /// VectorSizeFactorK, which places the output window inside the convolution result.
        /// </summary>
        private DataStreamGenerator dataStream;
        private IEyeDiagramParams eyeParams;
        private IEyeDiagramParams memoryEyeParams;
        /// <summary>
        /// Backup parameter set. When setup fails, CopyValuesToEyeParams copies it back into
        /// eyeParams field by field.
        /// </summary>
        private IEyeDiagramParams currentEyeParams;
        /// <summary>
        /// Reset and cloned into here but not written by GetObjectData, so it is not part of the
        /// serialized state.
        /// </summary>
        private IEyeDiagramParams eyeParamsClone;
        /// <summary>
        /// Holds three PAM4 eye statistics keyed Pam4Eye0 to Pam4Eye2 after the main constructor.
        /// After deserialization it holds whatever was saved, or is empty.
        /// </summary>
        private IDictionary<string, IEyeStatistic> pam4EyeStatisticInfoList;
        private bool isInDefineMode;
        /// <summary>
        /// Result of the last ValidateSetupParams call, which may be a warning rather than None.
        /// InitializeFromClone and SetToDefault set it back to None.
        /// </summary>
        private MTEnum.EyeDiagramSetupErrorEnum eyeDiagramSetupStatus;
        private IEyeStatistic eyeStatisticInfo;
        private float[] dutDataArray;
        /// <summary>
        /// Filled through the out parameter of DataStream.GenerateData in PrepareData. It is the
        /// data side of the live convolution and stays null until the first preparation.
        /// </summary>
        private float[] dataStreamArray;
        /// <summary>
        /// Filled by PrepareDataForMemory and read by PerformMemoryEyeDiagramProcessing, so a
        /// memory pass needs a successful preparation first.
        /// </summary>
        private float[] memoryDataStreamArray;
        /// <summary>
        /// Set to the last index of the eye buffer on each processing pass; the initial 1 holds
        /// until the first pass.
        /// </summary>
        private int eyeStopIndex = 1;

        /// <summary>
        /// Recomputed only when the mode is turned on. The processing pass computes its own factor
        /// every time and does not read this field.
        /// </summary>
        private float gainValue = 1.0f;
        
        // Memory related params
        private float memoryGainValue = 1.0f;        

        // Events
        public event EventHandler<TwoParamEventArgs<bool, MTEnum.TDModeEnum>> EyeDiagramIsOnChangedEvent;
        /// <summary>
        /// Raised by PrepareDataForMemory after a memory eye is rebuilt, with a
        /// OneParamEventArg&lt;bool&gt; carrying true.
        /// </summary>
        public event EventHandler EyeDiagramMemoryTraceChangeEvent;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the Eye Diagram gain value
        /// </summary>
        public float GainValue
        {
            get { return gainValue; }
            set { gainValue = value; }
        }

        /// <summary>
        /// Gets the Eye Diagram gain value
        /// </summary>
        public float MemoryGainValue
        {
            get { return memoryGainValue; }
            set { memoryGainValue = value; }
        }
        
        /// <summary>
        /// Property to check if Eye diagram operation mode is on or not.
        /// </summary>
        public bool EyeDiagramIsOn
        {

            get { return eyeDiagramIsOn; }
            // Turning on does all preparation before the flag changes: first the gain, plotting
            // points and buffer sizes, then the domain switch, then limit pruning. Turning off
            // only clears the flag and fires the event, leaving buffers and domain as they are.
            // The event fires on every assignment, even when the value does not change.
            set
            {
                if (value == true) // It is being turned on.
                {
                    gainValue = CalculateGainValue();
                    // One sweep is a pattern length = numEyePlottingPoints points at a minimum
                    // This is to ensure that driver gets the required TDR points and eye diagram buffers
                    // are setup with the correct number of points.
                    ((Trace)ParentTrace).NumEyePlottingPoints = EyeParams.EyePlottingPoints;
                    // Buffers hold Persistence cycles of EyePlottingPoints each. For example, 300
                    // points with persistence 10 gives 3000 points, which is also the window
                    // length PerformEyeDiagramProcessing copies.
                    int totalEyeCyclePoints = EyeParams.EyePlottingPoints * EyeParams.Persistence;
                    EyeDataBeforeGTC.NumPoints = totalEyeCyclePoints;
                    EyeDataAfterGTC.NumPoints = totalEyeCyclePoints;
                }
                
                // Assigned only when different, so an existing eye-diagram domain is not set a
                // second time.
                if (value == true && ((Trace)ParentTrace).TimeDomain.DomainType != MTEnum.TDModeEnum.EyeDiagram)
                {
                    ((Trace)ParentTrace).TimeDomain.DomainType = MTEnum.TDModeEnum.EyeDiagram;
                }

                if (value == true)
                {
                    // Runs on every turn-on, so the limit segments are pruned for whichever
                    // signaling format EyeParams holds at that moment.
                    ChangePolygonLimitLineSettings();
                }

                // Change is on the 'eyeDiagramIsOn'
                eyeDiagramIsOn = value;

                // Fire event
                if (EyeDiagramIsOnChangedEvent != null)
                {
                    // Handlers receive the new flag and the trace's domain as it stands after any
                    // switch made above.
                    EyeDiagramIsOnChangedEvent(this, new TwoParamEventArgs<bool, MTEnum.TDModeEnum>(eyeDiagramIsOn, ((Trace)ParentTrace).TimeDomain.DomainType));
                }                
            }
        }
        /// <summary>
        /// Property for Eye Diagram Params.
        /// </summary>
        public IEyeDiagramParams EyeParams
        {
            get { return eyeParams; }
            set { eyeParams = value; }
        }
        /// <summary>
        /// Gets eye params copy of the current.
        /// </summary>
        public IEyeDiagramParams CurrentEyeParams 
        {
            get { return currentEyeParams; }
            set { currentEyeParams = value; }
        }
        /// <summary>
        /// Property for Memory Eye Diagram Params.
        /// </summary>
        public IEyeDiagramParams MemoryEyeParams
        {
            get { return memoryEyeParams; }
            set { memoryEyeParams = value; }
        }

        /// <summary>
        /// Property for Eye Diagram Params.
        /// </summary>
        public IEyeDiagramParams EyeParamsClone
        {
            get { return eyeParamsClone; }
            set { eyeParamsClone = value; }
        }
        /// <summary>
        /// Gets the active eye statistics.
        /// </summary>
        public IEyeStatistic ActiveEyeStatisticInfo
        {
            // NRZ returns the single statistic. PAM4 returns the first entry the dictionary
            // enumerates, which needs the dictionary to be non-empty, as it is after the main
            // constructor.
            get
            {
                IEyeStatistic eyeStat = EyeStatisticInfo;
                if (EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
                {
                    eyeStat = Pam4EyeStatisticInfoList.ElementAt(0).Value;
                }
                return eyeStat;
            }
        }
        /// <summary>
        /// Gets the eye statistics for NRZ eyes.
        /// </summary>
        public IEyeStatistic EyeStatisticInfo 
        {
            get { return this.eyeStatisticInfo; }
            set { this.eyeStatisticInfo = value; }
        }
        /// <summary>
        /// Gets the eye statistics for Pam4 eyes.
        /// </summary>
        public IDictionary<string, IEyeStatistic> Pam4EyeStatisticInfoList 
        {
            get { return this.pam4EyeStatisticInfoList; }
            set { this.pam4EyeStatisticInfoList = value; }
        }

        /// <summary>
        /// Gets Final data buffers
        /// </summary>
        public IFinalData FinalData
        {
            get { return this.finalData; }
            set { this.finalData = value; }
        }

        /// <summary>
        /// Property that will contain final Eye data before applying GTC.
        /// </summary>
        public IFinalData EyeDataBeforeGTC
        {
            get { return this.eyeDataBeforeGTC; }
            set { this.eyeDataBeforeGTC = value; }
        }

        /// <summary>
        /// Property that will contain final Eye data after applying GTC.
        /// </summary>
        public IFinalData EyeDataAfterGTC
        {
            get { return this.eyeDataAfterGTC; }
            set { this.eyeDataAfterGTC = value; }
        }


        /// <summary>
        /// Property that will contain final Memory eye data after applying GTC.
        /// </summary>
        public IFinalData MemoryEyeDataAfterGTC
        {
            get { return this.memEyeDataAfterGTC; }
            set { this.memEyeDataAfterGTC = value; }
        }

        /// <summary>
        /// Property for Parent Trace.
        /// </summary>
        internal IIParentTrace ParentTrace
        {
            get { return this.parentTrace; }
            set { this.parentTrace = value; }
        }

        /// <summary>
        /// Gets or Sets DUT dataArray which needs to be convolved.
        /// </summary>
        public float[] DUTdataArray
        {
            get
            {
                // The size is checked against CurrentDataPoints, the same count the array is
                // allocated with, so it is rebuilt only when that count changes.
                if (this.dutDataArray == null || this.dutDataArray.Length != DataStream.CurrentDataPoints)
                {
                    this.dutDataArray = new float[DataStream.CurrentDataPoints];
                }
                return this.dutDataArray;
            }
            set { this.dutDataArray = value; }
        }

        /// <summary>
        /// Property which will have Data Stream Array.
        /// This array will be used during Convolution for 
        /// FIR filtering.
        /// </summary>
        public float[] DataStreamArray
        {
            get { return this.dataStreamArray; }
        }

        /// <summary>
        /// Property which will have Memory Data Stream Array.
        /// This array will be used during Convolution for 
        /// FIR filtering.
        /// </summary>
        public float[] MemoryDataStreamArray
        {
            get { return this.memoryDataStreamArray; }
        }

        /// <summary>
        /// Property for DataStream.
        /// </summary>
        public DataStreamGenerator DataStream
        {
            get { return this.dataStream; }
        }

        /// <summary>
        /// The non-zero index when the Eye diagram stops processing.
        /// </summary>
        public int EyeStopIndex
        {
            get { return this.eyeStopIndex; }
            set { this.eyeStopIndex = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// To reconstruct the object from serialized info.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public EyeDiagram(SerializationInfo info, StreamingContext context)            
        {
            // Only members with known names are read; unknown names are ignored, and missing ones
            // get defaults below. Fields that are not serialized, such as the parent trace, data
            // stream, buffers, clone and backup parameter sets, keep their default null values
            // after this constructor.
            try
            {
                foreach (var member in info)
                {
                    switch (member.Name)
                    {
                        case "EyeDiagramIsOn":
                            this.eyeDiagramIsOn = (bool)member.Value;
                            break;
                        case "EyeParams":
                            this.eyeParams = (IEyeDiagramParams)member.Value;
                            break;
                        case "MemoryEyeParams":
                            this.memoryEyeParams = (IEyeDiagramParams)member.Value;
                            break;
                        case "MemoryGain":
                            this.memoryGainValue = (float)member.Value;
                            break;
                        case "EyeStatisticInfo":
                            this.eyeStatisticInfo = (IEyeStatistic)member.Value;
                            break;
                        case "Pam4EyeStatisticInfoDicList":
                            this.pam4EyeStatisticInfoList = (IDictionary<string,IEyeStatistic>)member.Value;
                            break;
                    }
                }

                if (this.eyeParams == null)
                    eyeParams = new EyeDiagramParams();

                if (this.memoryEyeParams == null)
                    memoryEyeParams = new EyeDiagramParams();

                // parentTrace is still null at this point, so the default statistic is created
                // without a trace.
                if (this.eyeStatisticInfo == null)
                    eyeStatisticInfo = new EyeStatistic(this.parentTrace);
                
                // Unlike the main constructor, the default here is an empty dictionary with no
                // PAM4 entries.
                if (this.pam4EyeStatisticInfoList == null)
                    pam4EyeStatisticInfoList = new Dictionary<string, IEyeStatistic>();
            }
            catch(Exception e)
            {
                // Errors are logged and not rethrown, so construction still completes with
                // whatever members were read before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in De serialization of EyeDiagram", e);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// To populate the object to be serialized.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These six names are the keys the deserializing constructor switches on. Renaming one
            // on only one side makes that value fall back to its default when read.
            try
            {
                info.AddValue("EyeDiagramIsOn", this.eyeDiagramIsOn);
                info.AddValue("EyeParams", this.eyeParams);
                info.AddValue("MemoryEyeParams", this.memoryEyeParams);
                info.AddValue("MemoryGain", this.memoryGainValue);
                info.AddValue("EyeStatisticInfo", this.eyeStatisticInfo);
                info.AddValue("Pam4EyeStatisticInfoDicList", this.pam4EyeStatisticInfoList);
            }
            catch (Exception e)
            {
                // Failures are logged, not rethrown, so serialization goes on with whatever values
                // were added before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of EyeDiagram.", e);
            }
        }
        /// <summary>
        /// To Initialize the Eyebuilder from another Eyebuilder.
        /// </summary>
        /// <param name="clone"></param>
        public void InitializeFromClone(IEyeDiagram clone)
        {
            try
            {
                // A null clone resets this block to defaults instead of copying from it.
                if (clone == null)
                {
                    SetToDefault();
                    return;
                }

                this.eyeDiagramIsOn = clone.EyeDiagramIsOn;
                // The references held here are kept, and each parameter set and statistic
                // initializes itself from its counterpart, so other holders of these objects see
                // the copied values.
                this.eyeParams.InitializeFromClone(clone.EyeParams);
                this.memoryEyeParams.InitializeFromClone(clone.MemoryEyeParams);
                this.eyeParamsClone.InitializeFromClone(clone.EyeParamsClone);
                // The live gainValue is not copied; it is recomputed the next time the mode is
                // turned on.
                this.memoryGainValue = clone.MemoryGainValue;
                this.eyeStatisticInfo.InitializeFromClone(clone.EyeStatisticInfo);

                if (clone.Pam4EyeStatisticInfoList != null && clone.Pam4EyeStatisticInfoList.Count > 0)
                {
                    // Iterates this block's own keys and looks each one up in the clone, so the
                    // clone must contain every key present here. A missing key throws and is
                    // logged below, which leaves later entries and the setup status uncopied.
                    foreach (var eyeStatInfo in this.pam4EyeStatisticInfoList)
                    {
                        ((EyeStatistic)eyeStatInfo.Value).InitializeFromClone(clone.Pam4EyeStatisticInfoList[eyeStatInfo.Key]);
                    }
                }
                this.eyeDiagramSetupStatus = MTEnum.EyeDiagramSetupErrorEnum.None;

            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of EyeDiagram", exception);
            }

        }

        /// <summary>
        /// Sets EyeBuilder to default.
        /// </summary>
        public void SetToDefault()
        {
            #region Add if required
            // Values are reset in place on the existing objects. The flag is cleared through the
            // field, so no change event fires, and gainValue is left as it is.
            this.eyeDiagramIsOn = false;
            this.eyeParams.SetToDefault();
            this.memoryEyeParams.SetToDefault();
            this.EyeParamsClone.SetToDefault();
            this.memoryGainValue = 1.0f;
            this.eyeStatisticInfo.SetToDefault();
            if (this.pam4EyeStatisticInfoList != null)
            {
                // Each PAM4 statistic is reset in place, and the dictionary keeps its keys.
                for (int i = 0; i < this.pam4EyeStatisticInfoList.Count; i++)
                {
                    this.pam4EyeStatisticInfoList.ElementAt(i).Value.SetToDefault();
                }
            }
            this.eyeDiagramSetupStatus = MTEnum.EyeDiagramSetupErrorEnum.None;
            #endregion
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="action"> Input : The parent action class</param>
        /// <param name="parentTrace"> Input: Trace block that owns this block. </param>
        public EyeDiagram(IIActionClass action, IIParentTrace parentTrace)
            : base(action, MTEnum.PostProcessingBlockType.EyeDiagram)
        {
            // Binds the block to the parent trace's first final-data buffer and creates the eye
            // buffers, the stream generator and four parameter sets. The live, memory, clone and
            // backup sets start as separate objects.
            this.parentTrace = parentTrace;
            this.FinalData = parentTrace.FinalDataBuffers[0];
            var allocBufEnum = MTEnum.FinalDataAllocBufEnum.EyeTraceBuffer;
            this.EyeDataBeforeGTC = new FinalData(MTEnum.TraceBuffEnum.Ch1Trace, allocBufEnum);
            this.EyeDataAfterGTC = new FinalData(MTEnum.TraceBuffEnum.Ch1Trace, allocBufEnum);
            this.MemoryEyeDataAfterGTC = new FinalData(MTEnum.TraceBuffEnum.Ch1Trace, MTEnum.FinalDataAllocBufEnum.MemoryTraceBuffer);
            dataStream = new DataStreamGenerator(this.parentTrace);
            eyeParams = new EyeDiagramParams();
            memoryEyeParams = new EyeDiagramParams();
            eyeParamsClone = new EyeDiagramParams();
            currentEyeParams = new EyeDiagramParams();
            this.eyeStatisticInfo = new EyeStatistic(this.parentTrace);
            this.pam4EyeStatisticInfoList = new Dictionary<string, IEyeStatistic>();

            // populate the pam4EyeStatisticInfo collection.
            for (int i = 0; i < 3; i++)
            {
                // The keys Pam4Eye0 to Pam4Eye2 and names Eye0 to Eye2 are fixed here.
                // InitializeFromClone indexes a clone by these same keys.
                var eyeStatInfo = new EyeStatistic(this.parentTrace);
                eyeStatInfo.EyeName = "Eye" + i.ToString();
                this.pam4EyeStatisticInfoList.Add("Pam4Eye" + i.ToString(), eyeStatInfo);
            }
            this.isInDefineMode = false;
            this.eyeDiagramSetupStatus = MTEnum.EyeDiagramSetupErrorEnum.None;
        }


        /// <summary>
        /// This Method validates Pattern length entered in the GUI is correct .
        /// </summary>
        /// <param name="eyeParams"> Input : eyeparams as a collection of parameters to be validated.</param>
        private bool ValidatePatternLength(IEyeDiagramParams eyeParams)
        {
            // For Full and WholeWave streams, PatternLength + 1 must round up to an odd power of
            // two from 2^5 to 2^21. For example, 127 gives ceil(log2 128) = 7 and passes, while
            // 255 gives 8 and fails. Only the rounded-up exponent is tested, so 100 also passes,
            // since ceil(log2 101) = 7. UserFixed allows lengths from 1 to 64, and any other
            // selection returns false.
            bool patternLengthStatus=false;
            if (eyeParams.DataStreamSelection == MTEnum.DataStream.Full || eyeParams.DataStreamSelection == MTEnum.DataStream.WholeWave)
            {
                //Pattern Length Validation
                int exponent = FindExponent(eyeParams.PatternLength + 1);

                if ((exponent % 2 != 0) && (exponent >= 5 && exponent <= 21))
                {
                    patternLengthStatus = true;
                }

            }

            else if (eyeParams.DataStreamSelection == MTEnum.DataStream.UserFixed)
            {
                if (eyeParams.PatternLength > 0 && eyeParams.PatternLength <= 64)
                {
                    patternLengthStatus = true;
                }
            }

            return patternLengthStatus;
        }
        /// <summary>
        /// This Method validates that Rise time and Fall time are less than 0.4 UI
        /// </summary>
        /// <param name="val"> Input : Value to be validated.</param>
        /// <param name="dataRate"> Input : Data rate.</param>
        private bool ValidateEntry(float val, float dataRate)
        {

            // The data rate is scaled by 1e9 to hertz and turned into one unit interval in
            // picoseconds; values from 0 up to 40% of that pass. At rate 10 this gives 1e10 Hz,
            // then 100 ps, so 0 to 40 passes. A zero rate makes the decimal division throw
            // DivideByZeroException, which ValidateSetupParams does not catch.
            bool valStatus = true;
            decimal dataRateHz = Convert.ToDecimal(dataRate) * new decimal(1e9);
            decimal dataRateSec = new decimal(1)/dataRateHz;
            decimal _dataRateSec = dataRateSec * new decimal(1e12); //DATARATE IN PICOSECONDS
            if (val < 0 || val > 0.4 * Convert.ToSingle(_dataRateSec))
            {
                valStatus = false;
            }
            return valStatus;
        }


        /// <summary>
        /// This Method validates that Sin frequency is less than Nyquist frequency .
        /// </summary>
        /// <param name="val"> Input : Sin frequency to be validated.</param>
        /// <param name="dataRate"> Input : Data rate.</param>
        private bool ValidateSinFreq(float val, float dataRate)
        {
            bool valStatus = true;
            // The frequency is divided by 1e9 and compared with half the rate. At rate 10, 5e9
            // passes and 6e9 fails, and zero or negative values always fail.
            if (val <= 0 || val / 1e9 > dataRate / 2)
            {
                valStatus = false;
            }
            return valStatus;
        }

        /// <summary>
        /// This Method validates combined probabilities of two Dirac Delta functions.
        /// </summary>
        /// <param name="eyeParams"> Input : eyeparams as a collection of parameters to be validated.</param>
        private bool ValidateDiracProb(IEyeDiagramParams eyeParams)
        {
            bool valStatus=true;
            // Only checked when both Diracs are on: 0.6 + 0.5 = 1.1 fails, while 0.5 + 0.5 = 1
            // passes.
            if (eyeParams.Dirac1SettingsOn && eyeParams.Dirac2SettingsOn && eyeParams.Dirac1Prob + eyeParams.Dirac2Prob > 1)
            {
                valStatus = false;
            }

            return valStatus;
        }

        /// <summary>
        /// This Method validates Noise Amplitude with respect to High levels and Low levels.
        /// </summary>
        /// <param name="eyeParams"> Input : eyeparams as a collection of parameters to be validated.</param>
        private bool ValidateNoiseRMSAmp(IEyeDiagramParams eyeParams)
        {
            bool valStatus=true;
            // Noise may be at most half the swing. Levels of 1 and -1 allow up to 1, and equal
            // levels allow only 0 or less.
            if (eyeParams.NoiseRMSAmp > (eyeParams.HighLevel - eyeParams.LowLevel) / 2)
            {
                valStatus = false;
            }

            return valStatus;
        }
        /// <summary>
        /// This Method validates that the High level is not lower than the Low level.
        /// </summary>
        /// <param name="eyeParams"> Input : eyeparams as a collection of parameters to be validated.</param>
        private bool ValidateNRZHighLowLevel(IEyeDiagramParams eyeParams)
        {
            bool valStatus = true;
            // Equal levels pass; only a High level strictly below the Low level fails.
            if (eyeParams.HighLevel < eyeParams.LowLevel)
            {
                valStatus = false;
            }

            return valStatus;
        }

        private bool ValidatePAM4VoltageLevels(IEyeDiagramParams eyeParams, out MTEnum.EyeDiagramSetupErrorEnum errorMessage)
        {
            // Levels must rise strictly from Level0 to Level3. Pairs are tested from low to high
            // and the first failing pair sets the error, so levels 0, 1, 1, 2 report
            // Level1HigherThanLevel2.
            errorMessage =MTEnum.EyeDiagramSetupErrorEnum.None;
            var valStatus = true;

            if (!IsHighLevelGreater(eyeParams.Level0, eyeParams.Level1))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.Level0HigherThanLevel1;
                valStatus = false;
            }
            else if(!IsHighLevelGreater(eyeParams.Level1, eyeParams.Level2))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.Level1HigherThanLevel2;
                valStatus = false;
            }
            else if(!IsHighLevelGreater(eyeParams.Level2, eyeParams.Level3))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.Level2HigherThanLevel3;
                valStatus = false;
            }
            
            return valStatus;
        }
        /// <summary>
        /// This Method validates whether Higher level is Greater than lower level.
        /// </summary>
        /// <param name="lowlevel"> Input : Lower level.</param>
        /// <param name="highlevel"> Input : Higher level.</param>
        private bool IsHighLevelGreater(float lowlevel, float highlevel)
        {
            bool valStatus = false;
            // The comparison result must be exactly 1, so equal values return false.
            int result = highlevel.CompareTo(lowlevel); // Higher level should be greater than the lower level.
            if (result == 1)
                valStatus = true;
            return valStatus;
        }

        /// <summary>
        /// This Method validates whether Rise time and 
        /// Fall time are acceptable to be configured in a specific instrument mode.
        /// </summary>
        /// <param name="eyeParams"> Input : eyeparams as a collection of parameters to be validated.</param>
        public IEyeDiagramMsg ValidateSetupParams(IEyeDiagramParams eyeParams)
        {
            // Checks run in a fixed order and the first failure wins, so a bad pattern length
            // hides every later error. For PAM4, the out parameter both reports a failing pair and
            // resets the error to None on success, which lets the chain go on. The parameters
            // themselves are never changed here.
            var errorMessage = MTEnum.EyeDiagramSetupErrorEnum.None;

            if (!ValidatePatternLength(eyeParams))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidPatternLengthFormat;
            }

            else if (!ValidateEntry(eyeParams.RiseTime, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidRiseTime;
            }

            else if (!ValidateEntry(eyeParams.FallTime, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidFallTime;
            }
            else if (eyeParams.SignalingFormat == MTEnum.SignalingFormat.NRZ && !ValidateNRZHighLowLevel(eyeParams))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidHighLowLevel;
            }
            else if (eyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4 && !ValidatePAM4VoltageLevels(eyeParams, out errorMessage))
            {
                // Do Nothing.
            }
            else if (eyeParams.RandomRMSSettingsOn && !ValidateEntry(eyeParams.RandomRMS, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidRMS;
            }
            else if (eyeParams.Dirac1SettingsOn && !ValidateEntry(eyeParams.Dirac1Offset, eyeParams.DataRate))
            {
                    errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidDirac;
            }
            else if (eyeParams.Dirac2SettingsOn && !ValidateEntry(eyeParams.Dirac2Offset, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidDirac;
            }
            else if (eyeParams.Sin1SettingsOn && !ValidateEntry(eyeParams.Sin1Amplitude, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidSinAmplitude;
            }
            else if (eyeParams.Sin1SettingsOn && !ValidateSinFreq(eyeParams.Sin1Frequency, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidSinFrequency;
            }
            else if (eyeParams.Sin2SettingsOn && !ValidateEntry(eyeParams.Sin2Amplitude, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidSinAmplitude;
            }
            else if (eyeParams.Sin2SettingsOn && !ValidateSinFreq(eyeParams.Sin2Frequency, eyeParams.DataRate))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidSinFrequency;
            }
            else if (!ValidateDiracProb(eyeParams))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidDiracProbability;
            }
            else if (eyeParams.NoiseRMSAmplSettingsOn && !ValidateNoiseRMSAmp(eyeParams))
            {
                errorMessage = MTEnum.EyeDiagramSetupErrorEnum.InvalidNoiseRMSValue;
            }
            else
            {
                // Reached only when every check passes, and the result may still be the
                // GreaterThan3TimesSamplingFrequency warning.
                errorMessage = CheckForDataRateWarning(eyeParams.DataRate);
            }

            
            // The stored status is what EyeDiagramSetupStatus reports until the next validation,
            // clone or reset.
            this.eyeDiagramSetupStatus = errorMessage;
            return GenerateErrorMsg(errorMessage);
        }

        private MTEnum.EyeDiagramSetupErrorEnum CheckForDataRateWarning(float dataRate)
        {
            // The sweep stop, converted to GHz, must reach three times the Nyquist frequency,
            // which is half the data rate. At rate 10 the threshold is 15, so a 20e9 stop gives
            // None and a 12e9 stop gives the warning.
            var message = MTEnum.EyeDiagramSetupErrorEnum.None;
            var NyquistFreq = dataRate / 2;
            var badData = ((ISweep)ChannelComponents.LinearFrequencySweep).Stop/1e9;
            if (badData < 3*NyquistFreq)
                message= MTEnum.EyeDiagramSetupErrorEnum.GreaterThan3TimesSamplingFrequency;
            return message;
        }

        /// <summary>
        /// Method to find exponent of a number.
        /// </summary>
        /// <param name="n">Input : Number to find logarithm of.</param>
        /// <returns> Returns logarithmic value in int.</returns>
        private int FindExponent(int n)
        {
            // Rounds log base 2 upward: 128 gives 7 and 129 gives 8. Callers pass PatternLength +
            // 1, which must be positive for a finite logarithm.
            double result = Math.Log(n, 2);
            int exponent = (int)Math.Ceiling(result);
            return exponent;
        }

        /// <summary>
        /// This Method sets the user configured Eye Disgram parameters.
        /// </summary>
        public IEyeDiagramMsg SetupEyeDiagram()
        {
            
            // Regenerates the live stream from EyeParams, then turns the mode on. A Failure
            // status, an exception while turning on, or any other exception all restore EyeParams
            // from CurrentEyeParams and report CalculationError. It does not call
            // ValidateSetupParams itself.
            var eyeDiagramErrorStatus = MTEnum.EyeDiagramSetupErrorEnum.None;
            try
            {
                var response = this.PrepareData();
                if (response == MTEnum.SuccessFailStatus.Success)
                {
                    try
                    {
                        // Assigning through the property runs the full turn-on sequence, not just
                        // the flag.
                        this.EyeDiagramIsOn = true;
                    }
                    catch (Exception)
                    {
                        eyeDiagramErrorStatus = MTEnum.EyeDiagramSetupErrorEnum.CalculationError;
                        this.CopyValuesToEyeParams();
                    }
                }
                else
                {
                    eyeDiagramErrorStatus = MTEnum.EyeDiagramSetupErrorEnum.CalculationError;
                    this.CopyValuesToEyeParams();
                }
            }
            catch (Exception)
            {
                eyeDiagramErrorStatus = MTEnum.EyeDiagramSetupErrorEnum.CalculationError;
                this.CopyValuesToEyeParams();
            }
            return GenerateErrorMsg(eyeDiagramErrorStatus);
        }

        /// <summary>
        /// Copies each user setting from the backup set into the existing EyeParams object, keeping
        /// its reference; EyePlottingPoints is not among the copied values. A setting added to the
        /// parameter type needs a line here and in CopyEyeParamsToMemory to take part in restore
        /// and copy.
        /// </summary>
        private void CopyValuesToEyeParams()
        {
            EyeParams.DataStreamSelection = CurrentEyeParams.DataStreamSelection;
            EyeParams.DataRate = CurrentEyeParams.DataRate;
            EyeParams.RiseTime = CurrentEyeParams.RiseTime;
            EyeParams.FallTime = CurrentEyeParams.FallTime;
            EyeParams.HighLevel = CurrentEyeParams.HighLevel;
            EyeParams.LowLevel = CurrentEyeParams.LowLevel;
            EyeParams.HorizontalShift = CurrentEyeParams.HorizontalShift;
            EyeParams.UserFixedPattern = CurrentEyeParams.UserFixedPattern;
            EyeParams.PatternLength = CurrentEyeParams.PatternLength;
            EyeParams.RandomRMSSettingsOn = CurrentEyeParams.RandomRMSSettingsOn;
            EyeParams.RandomRMS = CurrentEyeParams.RandomRMS;
            EyeParams.Sin1SettingsOn = CurrentEyeParams.Sin1SettingsOn;
            EyeParams.Sin1Amplitude = CurrentEyeParams.Sin1Amplitude;
            EyeParams.Sin1Frequency = CurrentEyeParams.Sin1Frequency;
            EyeParams.Sin2SettingsOn = CurrentEyeParams.Sin2SettingsOn;
            EyeParams.Sin2Amplitude = CurrentEyeParams.Sin2Amplitude;
            EyeParams.Sin2Frequency = CurrentEyeParams.Sin2Frequency;
            EyeParams.Dirac1SettingsOn = CurrentEyeParams.Dirac1SettingsOn;
            EyeParams.Dirac1Offset = CurrentEyeParams.Dirac1Offset;
            EyeParams.Dirac1Prob = CurrentEyeParams.Dirac1Prob;
            EyeParams.Dirac2SettingsOn = CurrentEyeParams.Dirac2SettingsOn;
            EyeParams.Dirac2Offset = CurrentEyeParams.Dirac2Offset;
            EyeParams.Dirac2Prob = CurrentEyeParams.Dirac2Prob;
            EyeParams.NoiseRMSAmplSettingsOn = CurrentEyeParams.NoiseRMSAmplSettingsOn;
            EyeParams.NoiseRMSAmp = CurrentEyeParams.NoiseRMSAmp;
            EyeParams.Persistence = CurrentEyeParams.Persistence;
            EyeParams.SignalingFormat = CurrentEyeParams.SignalingFormat;
            EyeParams.Level0 = CurrentEyeParams.Level0;
            EyeParams.Level1 = CurrentEyeParams.Level1;
            EyeParams.Level2 = CurrentEyeParams.Level2;
            EyeParams.Level3 = CurrentEyeParams.Level3;
        }

        /// <summary>
        /// When the trace is in the eye-diagram domain, only the domain is switched to Forward
        /// here. Otherwise the flag is cleared through the property, which fires the change event.
        /// Both paths then reset all parameters and statistics.
        /// </summary>
        private void RevertCurrentEyeDiagramSettings()
        {
            if (((Trace)ParentTrace).TimeDomain.DomainType == MTEnum.TDModeEnum.EyeDiagram)
            {
                ((Trace)ParentTrace).TimeDomain.DomainType = MTEnum.TDModeEnum.Forward;
            }
            else
            {
                EyeDiagramIsOn = false;    
            }
            SetToDefault();
        }

        /// <summary>
        /// This method Processes Eye Diagram or returns if Eye Diagram mode is not on.
        /// </summary>
        public override void PerformProcessing()
        {
            // Does nothing while the mode is off. Errors are logged and thrown again to the
            // caller.
            try
            {
                if (eyeDiagramIsOn)
                {
                    this.PerformEyeDiagramProcessing();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in PerformProcessing of EyeDiagram.", e);
                throw e;
            }
        }

        /// <summary>
        /// Scans linearly for the first bin whose range holds y; a value that falls in no bin maps
        /// to bin 0.
        /// </summary>
        private int GetYHistIndex(float y, Histogram hist)
        {
            int binToUse = 0;
            var isFound = false;
            for (int i = 0; i < hist.NumBins && !isFound; i++)
            {
                if (hist.Bins[i].IsIn(y))
                {
                    binToUse = i;
                    isFound = true;
                }
            }
            return binToUse;
        }

        /// <summary>
        /// Shades each sample by how common its level is at its position in the eye. Sample i goes
        /// to column i % EyePlottingPoints, and each column gets a histogram of EyePlottingPoints /
        /// 3 bins spanning the overall minimum to maximum. The byte is the count of the sample's
        /// bin in its column, divided by the largest count of any bin in any column, times 255.
        /// </summary>
        private void UpdateEyeColor()
        {
            // Any exception, including Min on an empty list, ends the update and is discarded.
            // Processing then goes on with whatever bytes were written so far.
            try
            {
                int parallelEyes = eyeParams.EyePlottingPoints;
                // With 300 plotting points this gives 100 bins for each column.
                int divisions = parallelEyes / 3;
                List<float> datablock = EyeDataBeforeGTC[MTEnum.FinalDataEnum.YMagnitude];
                var min = datablock.Min();
                var max = datablock.Max();
                List<Histogram> hists = new List<Histogram>();
                for (int i = 0; i < parallelEyes; i++)
                {
                    hists.Add(new Histogram(divisions, min, max));
                }

                for (int i = 0; i < datablock.Count; i++)
                {
                    // For example, 300 points and persistence 10 give 3000 samples, 10 per column,
                    // and sample 305 goes to column 5.
                    hists[i % parallelEyes].AddData(datablock[i]);
                }

                int histPeak = 0;
                for (int i = 0; i < parallelEyes; i++)
                {
                    int parallelHistPeak = hists[i].Counts.Max();
                    if (parallelHistPeak > histPeak) histPeak = parallelHistPeak;
                }

                List<byte> bytevalues = this.EyeDataAfterGTC.ByteValues;
                for (int i = 0; i < datablock.Count;i++ )
                {
                    // The bin index comes from hists[0]. Every histogram was built with the same
                    // bin count, minimum and maximum, so that index fits every column. A bin
                    // holding 4 when the peak is 8 gives 127, because the cast truncates 127.5.
                    bytevalues[i] = (byte)((float)hists[i%parallelEyes].Counts[GetYHistIndex(datablock[i], hists[0])] / (float)histPeak * 255.0);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the real part of the first CurrentDataPoints input samples and convolves them
        /// with the live stream. It then writes a window the size of the eye buffer, scaled by a
        /// freshly computed gain, into EyeDataBeforeGTC and shades it. The input list stays locked
        /// for the whole pass.
        /// </summary>
        private void PerformEyeDiagramProcessing()
        {
            var dutdata = ParentTrace.InOutData;
            List<float> transformedData = EyeDataBeforeGTC[MTEnum.FinalDataEnum.YMagnitude];

                // Computed on every pass from the current window shape and sweep, so gainValue is
                // not used here.
                float divide = CalculateGainValue();
                lock (dutdata)
                {
                    try
                    {
                        int numDataPoints = DataStream.CurrentDataPoints;
                        for (int i = 0; i < numDataPoints; i++)
                        {
                            // The input list must hold at least CurrentDataPoints samples, and
                            // only their real parts are used.
                            DUTdataArray[i] = dutdata[i].Real;
                        }

                        // The DUT samples act as the kernel and the generated stream as the data;
                        // dataStreamArray must have been filled by a successful PrepareData.
                        float[] convolveresult = this.PerformFloatConvolution(DUTdataArray, dataStreamArray);

                        eyeStopIndex = transformedData.Count - 1;
                        int multiplyby300 = this.DataStream.VectorSizeFactorK;
                        int offset = Convert.ToInt32(EyeParams.HorizontalShift * 300);
                        offset *= -1;
                        int j = 0;
                        // The window starts at VectorSizeFactorK × 300 + 150 minus HorizontalShift
                        // × 300. With K = 2 and shift 0.1 that is 600 + 150 − 30 = 720, so a
                        // 3000-point buffer takes indices 720 to 3719. A positive shift moves the
                        // window earlier, and the result array must reach the window's end.
                        for (int i = (multiplyby300 * 300) + 150 + offset; i < transformedData.Count + (multiplyby300 * 300) + 150 + offset ; i++)
                        {
                            transformedData[j++] = convolveresult[i] * divide;
                        }

                        UpdateEyeColor();
                    }
                    catch (Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog(
                            "Exception caught in PerformEyeDiagramProcessing of EyeDiagram.", e);
                        throw e;
                    }
                }
        }

        //Get gain value
        private float CalculateGainValue()
        {
            // Gain = window factor × (2N + 0.5) × frequency step in GHz × (unit interval in ns ÷
            // 300), where N is the sweep point count. For example, a rectangular window, 1000
            // points, a 0.01 GHz step and rate 10 give 1 × 2000.5 × 0.01 × (0.1 ÷ 300), about
            // 0.00667.
            MTEnum.TDWindowShapeEnum windowIndex = ((Trace)ParentTrace).TimeDomain.RangeSetup.Shape;
            double windowFactor = 0;
            switch (windowIndex)
            {
                case MTEnum.TDWindowShapeEnum.Rectangular:
                    windowFactor = 1;
                    break;
                case MTEnum.TDWindowShapeEnum.Hamming:
                    windowFactor = 0.54348;
                    break;
                case MTEnum.TDWindowShapeEnum.Hanning:
                    windowFactor = 0.42323;
                    break;
                case MTEnum.TDWindowShapeEnum.Blackman:
                    windowFactor = 0.35875;
                    break;
  
                case MTEnum.TDWindowShapeEnum.kaiser:
                    windowFactor = 1;
                    break;
                case MTEnum.TDWindowShapeEnum.minimumRBW:
                    windowFactor = 1;
                    break;
                // Shapes not listed above use the same factor as Hamming.
                default:
                    windowFactor = 0.54348;
                    break;
            }

            int numSweep = ChannelComponents.FrequencySweep.NumPoints;
            // The step is taken from the first two frequencies only, so the sweep needs at least
            // two points.
            double fSample = (ChannelComponents.FrequencySweep.FreqList[1] - ChannelComponents.FrequencySweep.FreqList[0]) / 1e9;
            decimal dataRateHz = Convert.ToDecimal(EyeParams.DataRate) * new decimal(1e9);
            // A zero data rate makes this decimal division throw.
            decimal dataRateSec = new decimal(1) / dataRateHz;
            decimal _dataRateSec = dataRateSec * new decimal(1e9);
            double _dataRateSecdbl = Convert.ToDouble(_dataRateSec) / 300; // Multiplying factor of 300 for K= 150 data points. 2 Points per bin (Positive and Negative) 

            return Convert.ToSingle(windowFactor * (2d*numSweep+0.5) * fSample * _dataRateSecdbl);
        }

        private float[] PerformFloatConvolution(float[] kernel, float[] data)
        {
            // Uses NMath's Float1DConvolution with the first array as the kernel, sized for the
            // second array. TrimConvolution then trims the full result to its centre window, and
            // the callers' window indices are offsets into this trimmed array.
            var datakernelconvolution = new Float1DConvolution(new FloatVector(kernel), data.Length);
            var result = new FloatVector(datakernelconvolution.Length);
            datakernelconvolution.Convolve(new FloatVector(data), ref result);
            var resultTrimmed = datakernelconvolution.TrimConvolution(result, ConvolutionBase.Windowing.CenterWindow);
            return resultTrimmed.ToArray();
        }

        public void PerformMemoryEyeDiagramProcessing(KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory> kvp)
        {
            // Mirrors PerformEyeDiagramProcessing for a stored memory trace. The trace is found by
            // the memory's TraceNum, and its memory slot supplies the input buffer, persistence,
            // horizontal shift, gain and output buffer. The plotting-point count still comes from
            // the live EyeParams, and no shading pass runs.
            Trace parentTrace = (Trace)ChannelComponents.TraceCollection[kvp.Value.Memory.TraceNum];
            // Buffer length is the live EyePlottingPoints times the memory persistence; for
            // example, 300 × 5 gives 1500 points.
            int numEyePoints = EyeParams.EyePlottingPoints * ((TraceMemory)parentTrace.MemoryConfiguration.MemorySetup[kvp.Key]).MemoryEyeParams.Persistence;
            ((TraceMemory)parentTrace.MemoryConfiguration.MemorySetup[kvp.Key]).MemoryEyeDataAfterGTC.NumPoints = numEyePoints; 
            List<FloatComplex> dutdata = parentTrace.MemoryConfiguration.MemorySetup[kvp.Key].Memory.MemoryInOutBuff;
            List<float> transformedData = ((TraceMemory)parentTrace.MemoryConfiguration.MemorySetup[kvp.Key]).MemoryEyeDataAfterGTC[MTEnum.FinalDataEnum.YMagnitude];
            lock (dutdata)
            {
                try
                {
                    // Unlike the live path, the whole memory buffer is converted into a fresh
                    // array on every call.
                    float[] dutdataArray = new float[dutdata.Count];
                    for (int i = 0; i < dutdata.Count; i++)
                    {
                        dutdataArray[i] = dutdata[i].Real;
                    }

                    // memoryDataStreamArray must already hold this memory slot's stream, as
                    // PrepareDataForMemory sets it just before calling here.
                    float[] convolveresult = this.PerformFloatConvolution(dutdataArray, memoryDataStreamArray);

                    int multiplyby300 = this.DataStream.VectorSizeFactorK;
                    int offset = Convert.ToInt32(((TraceMemory)parentTrace.MemoryConfiguration.MemorySetup[kvp.Key]).MemoryEyeParams.HorizontalShift * 300);
                    offset *= -1;
                    int j = 0;
                    // Uses the same window formula as the live path, with the shared generator's
                    // VectorSizeFactorK and the memory slot's own shift.
                    for (int i = (multiplyby300 * 300) + 150 + offset; i < transformedData.Count + (multiplyby300 * 300) + 150 + offset; i++)
                    {
                        transformedData[j++] = convolveresult[i] * ((TraceMemory)parentTrace.MemoryConfiguration.MemorySetup[kvp.Key]).EyeMemoryGainValue;
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in PerformMemoryEyeDiagramProcessing of EyeDiagram.", e);
                    throw e;
                }
            }
        }

        private IEyeDiagramMsg GenerateErrorMsg(MTEnum.EyeDiagramSetupErrorEnum error)
        {
            // Wraps any code, None included, in a new message object.
            IEyeDiagramMsg response = new EyeDiagramMsg(error);
            return response;
        }

        private MTEnum.SuccessFailStatus PrepareData()
        {
            // Regenerates the live stream into dataStreamArray from the current EyeParams. An
            // exception is logged and turned into a Failure status.
            var response = MTEnum.SuccessFailStatus.Success;
            try
            {
                response = DataStream.GenerateData(this.EyeParams, out dataStreamArray);
            }
            catch (Exception e)
            {
                response = MTEnum.SuccessFailStatus.Failure;
                MtELWrapper.WriteErrorToEventLog("Error in PrepareData of Eye diagram.", e);
            }
            return response;

        }

        public void PrepareDataForMemory(KeyValuePair<MTEnum.MemoryTraceEnum, ITraceMemory> kvp)
        {
            // Generates the stream from the memory slot's own parameters, then processes it and
            // raises the memory-change event only on Success. A Failure status leaves the memory
            // eye unchanged and raises nothing, and exceptions are not caught here.
            var memTrace = ChannelComponents.TraceCollection[kvp.Value.Memory.TraceNum];
            var response = DataStream.GenerateData(((TraceMemory)memTrace.MemoryConfiguration.MemorySetup[kvp.Key]).MemoryEyeParams, out memoryDataStreamArray);
            if (response == MTEnum.SuccessFailStatus.Success)
            {
                PerformMemoryEyeDiagramProcessing(kvp);
                this.RaiseEventForMemoryTraceChange(true);
            }
        }

        public void RaiseEventForMemoryTraceChange(bool val)
        {
            // Sends the value as a OneParamEventArg<bool>; nothing is raised when no handler is
            // attached.
            if (this.EyeDiagramMemoryTraceChangeEvent != null)
            {
                this.EyeDiagramMemoryTraceChangeEvent(this, new OneParamEventArg<bool>(val));
            }
        }

        public void CopyEyeParamsToMemory()
        {
            // Targets the slot at the trace's CurrentMemoryLocation and copies the live settings
            // field by field into that existing parameter object. EyePlottingPoints is not copied,
            // so memory processing reads it from the live parameters.
            IEyeDiagramParams memoryParam =
                ((TraceMemory)parentTrace.MemoryConfiguration.MemorySetup[parentTrace.MemoryConfiguration.CurrentMemoryLocation]).MemoryEyeParams;

            memoryParam.DataStreamSelection = EyeParams.DataStreamSelection;
            memoryParam.DataRate = EyeParams.DataRate;
            memoryParam.RiseTime = EyeParams.RiseTime;
            memoryParam.FallTime = EyeParams.FallTime;
            memoryParam.HighLevel = EyeParams.HighLevel;
            memoryParam.LowLevel = EyeParams.LowLevel;
            memoryParam.HorizontalShift = EyeParams.HorizontalShift;
            memoryParam.PatternLength = EyeParams.PatternLength;
            memoryParam.UserFixedPattern = EyeParams.UserFixedPattern;
            memoryParam.RandomRMSSettingsOn = EyeParams.RandomRMSSettingsOn;
            memoryParam.RandomRMS = EyeParams.RandomRMS;
            memoryParam.Sin1SettingsOn = EyeParams.Sin1SettingsOn;
            memoryParam.Sin1Amplitude = EyeParams.Sin1Amplitude;
            memoryParam.Sin1Frequency = EyeParams.Sin1Frequency;
            memoryParam.Sin2SettingsOn = EyeParams.Sin2SettingsOn;
            memoryParam.Sin2Amplitude = EyeParams.Sin2Amplitude;
            memoryParam.Sin2Frequency = EyeParams.Sin2Frequency;
            memoryParam.Dirac1SettingsOn = EyeParams.Dirac1SettingsOn;
            memoryParam.Dirac1Offset = EyeParams.Dirac1Offset;
            memoryParam.Dirac1Prob = EyeParams.Dirac1Prob;
            memoryParam.Dirac2SettingsOn = EyeParams.Dirac2SettingsOn;
            memoryParam.Dirac2Offset = EyeParams.Dirac2Offset;
            memoryParam.Dirac2Prob = EyeParams.Dirac2Prob;
            memoryParam.NoiseRMSAmplSettingsOn = EyeParams.NoiseRMSAmplSettingsOn;
            memoryParam.NoiseRMSAmp = EyeParams.NoiseRMSAmp;
            memoryParam.Persistence = EyeParams.Persistence;
            memoryParam.SignalingFormat = EyeParams.SignalingFormat;
            memoryParam.Level0 = EyeParams.Level0;
            memoryParam.Level1 = EyeParams.Level1;
            memoryParam.Level2 = EyeParams.Level2;
            memoryParam.Level3 = EyeParams.Level3;
        }
        /// <summary>
        /// Gets and sets whether or not we are in define mode.
        /// </summary>
        public bool IsInDefineMode 
        {
            get { return this.isInDefineMode; }
            set { this.isInDefineMode = value; }
        }

        /// <summary>
        /// Changes polygon limit line settings per the NRZ or PAM4 selected.
        /// </summary>
        private void ChangePolygonLimitLineSettings()
        {
            // Walks the segments from last to first, so deleting one does not shift the indices
            // still to be visited. NRZ drops Amplitude, LowLevel and HighLevel segments, PAM4
            // drops Polygon segments, and other formats delete nothing.
            var limitController = ((Trace)this.ParentTrace).LimitController;
            if (limitController.LimitCollection != null)
            {
                // The count comes from casting the collection to LimitCollection, so the
                // controller's collection must be of that type.
                int limitSegmentsCount = ((limitController.LimitCollection as LimitCollection).LimitSegments.Count);
                for (int j = limitSegmentsCount - 1; j >= 0; j--)
                {
                    var limitSegement = limitController.LimitCollection[j];
                    if (EyeParams.SignalingFormat == MTEnum.SignalingFormat.NRZ)
                    {
                        if (limitSegement.TestType == MTEnum.LimitTestType.Amplitude ||
                            limitSegement.TestType == MTEnum.LimitTestType.LowLevel ||
                            limitSegement.TestType == MTEnum.LimitTestType.HighLevel)
                        {
                            limitController.DeleteLimitSegmentAt(j);
                        }
                            
                    }
                    else if (EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
                    {
                        if (limitSegement.TestType == MTEnum.LimitTestType.Polygon)
                        {
                            limitController.DeleteLimitSegmentAt(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// EyeDiagramSetup Error Code.
        /// </summary>
        public MTEnum.EyeDiagramSetupErrorEnum EyeDiagramSetupStatus
        {
            get { return this.eyeDiagramSetupStatus; }
        }

        #endregion
    }
}
