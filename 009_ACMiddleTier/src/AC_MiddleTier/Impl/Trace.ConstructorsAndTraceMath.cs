/*
 * Builds, saves, restores and copies the state of one measurement trace. The public constructor
 * creates fresh buffers and defaults from a trace number. The serialization constructor reads back
 * the entries that GetObjectData writes, matching them by name, and fills in defaults for entries
 * that older streams may lack. InitializeFromClone copies settings from another trace one section
 * at a time, so a failure in one section does not stop the rest. Several properties read or write
 * the memory slot chosen by MemoryConfiguration.CurrentMemoryLocation, so that location must
 * already be set before they are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Net.NetworkInformation;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    internal partial class Trace : ITrace, ISerializable, IIParentTrace, IDisposable
    {
        public event EventHandler<OneParamEventArg<GraphFormatCouplingGroup>> TraceCouplingGroupChangeEvent;
        /// <summary>
        /// These initializers run for both constructors, because neither one chains to the other. A
        /// deserialized trace therefore starts with these values, and any entry missing from the
        /// stream leaves its default in place.
        /// </summary>
        private int numPoints = 601;
        private int displayNumPoints = 401;
        /// <summary>
        /// Defaults to 50 + 0j. When the stream has only the older real-valued entry, just the real
        /// part is replaced and the imaginary part stays 0.
        /// </summary>
        private FloatComplex traceImpedanceComplex = new FloatComplex(50, 0);
        string responseName = "";
        /// <summary>
        /// Stays NormalSmoothing when the stream has no "NoiseFigurePostProcessing" entry or the
        /// clone copy never reaches this field.
        /// </summary>
        private NoiseFigurePostProcessingEnum noiseFigurePostProcessing = NoiseFigurePostProcessingEnum.NormalSmoothing;
        private int numEyePlottingPoints = 600;
        /// <summary>
        /// Event to signal a change in the trace coupled status
        /// <para>True indicates that the user wished to ignore the couple setting</para>
        /// </summary>
        public event System.EventHandler<OneParamEventArg<bool>> ClearCoupledInfoChangeEvent;

        #region Constructors
        /// <summary>
        /// Sets up a new trace with two final-data buffers, one memory-data buffer, one gate-data
        /// buffer and a 201-point trace data buffer. The memory and gate buffers are both tagged
        /// FinalDataDisplay1.
        /// </summary>
        public Trace(TraceEnum num)
        {
            traceNum = num;
            traceName = num.ToString();
            FinalDataBuffers = new List<IFinalData>();
            IFinalData displayFinalData = new FinalData(TraceBuffEnum.FinalDataDisplay1);
            IFinalData memoryFinalData = new FinalData(TraceBuffEnum.FinalDataDisplay2);
            FinalDataBuffers.Add(displayFinalData);
            FinalDataBuffers.Add(memoryFinalData);
            // Display1, the first buffer added, becomes the active final-data buffer.
            currentBuffId = TraceBuffEnum.FinalDataDisplay1;
            MemoryDataBuffers = new List<IFinalData>();
            IFinalData mem1FinalData = new MemoryData(TraceBuffEnum.FinalDataDisplay1);
            MemoryDataBuffers.Add(mem1FinalData);
            GateDataBuffers = new List<IFinalData>();
            IFinalData gateFinalData = new MemoryData(TraceBuffEnum.FinalDataDisplay1);
            GateDataBuffers.Add(gateFinalData);
            TraceBuffers = new TraceDataBuff(201);
            //For now just instantiate this to no memory buffers.  When the trace memory configuration is set the specific memory objects should be set as well
            MemoryBuffers = new TraceMemoryBuff(0);
            // The colour table is indexed by the enum's integer value, so it needs an entry for
            // every TraceEnum value that can be passed in.
            traceColor = IntMTConstants.TraceColor[(int)num];
            // Created here directly. The Helper getter would also create it lazily if it were ever
            // null.
            Helper = new TraceHelper(this);
            doNotOverrideRawMemory = false;
        }
        /// <summary>
        /// Walks every stored entry and assigns the field that matches its name; names with no case
        /// are ignored. Any failure is logged and rethrown, so the whole object graph fails to
        /// load.
        /// </summary>
        private Trace(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These flags record whether the newer entries were present, so defaults are
                // applied only to streams that lack them.
                bool isTraceImpedanceSerialized = false;
                bool isDispSerialized = false;
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "DisplayAnnotation":
                            displayAnnotation = (bool)entry.Value;
                            break;
                        case "GraphType":
                            graphType = (GraphTypeEnum)entry.Value;
                            break;
                        case "TraceNum":
                            traceNum = (TraceEnum)entry.Value;
                            break;
                        case "response":
                            response = (IResponse)entry.Value;
                            break;
                        case "ResponseCollection":
                            responseCollection = (ITraceResponseCollection)entry.Value;
                            break;
                        case "TraceName":
                            traceName = (string)entry.Value;
                            break;
                        case "MemoryTraceAvailable":
                            MemoryTraceAvailable = (bool)entry.Value;
                            break;
                        case "ViewTraceMode":
                            viewTraceMode = (ViewTraceEnum)entry.Value;
                            break;
                        case "Scaling":
                            scaling = (IScaling)entry.Value;
                            break;
                        case "MemoryInOut":
                            {
                                // The memory slot comes from traceNum, so the right slot is used
                                // only if "TraceNum" was read earlier in the stream. Active memory
                                // buffers are created only when none exist yet. GetObjectData in
                                // this class never writes this key, so it is read only when a
                                // stream contains it.
                                MemoryTraceEnum inOutMemTrace = TraceMemoryConfiguration.GetCorrespondingMemoryTraceGivenTraceEnum(traceNum);
                                if (MemoryBuffers == null)
                                    SwitchActiveMemoryBuffers(inOutMemTrace);
                                MemoryInOutBuf = (List<FloatComplex>)entry.Value;
                            }
                            break;
                        case "TraceConversion":
                            traceConversion = (ITraceConversion)entry.Value;
                            break;
                        case "MathOperation":
                            mathOperation = (TraceMathOperation)entry.Value;
                            break;
                        case "TimeDomain":
                            timeDomain = (ITimeDomain)entry.Value;
                            break;
                        case "EyeDiagram":
                            eyeDiagram = (IEyeDiagram)entry.Value;
                            break;
                        case "Smoothing":
                            smoothing = (ISmoothing)entry.Value;
                            break;
                        case "GainCompression":
                            gainCompression = (IGainCompression)entry.Value;
                            break;
                        case "GroupDelay":
                            groupDelay = (IGroupDelay)entry.Value;
                            break;
                        case "DifferentialAmPm":
                            diffAmPm = (IDifferentialAmPm)entry.Value;
                            break;
                        case "SavedMemoryRawBuff":
                            {
                                // Same slot lookup and lazy buffer setup as "MemoryInOut", but
                                // this one fills the raw memory buffer.
                                MemoryTraceEnum rawMemTrace = TraceMemoryConfiguration.GetCorrespondingMemoryTraceGivenTraceEnum(traceNum);
                                if (MemoryBuffers == null)
                                    SwitchActiveMemoryBuffers(rawMemTrace);
                                MemoryRawBuf = (List<FloatComplex>)entry.Value;
                            }
                            break;
                        case "DisplayAltTraceName":
                            displayAltTraceName = (bool)entry.Value;
                            break;
                        case "NoiseFigurePostProcessing":
                            noiseFigurePostProcessing = (NoiseFigurePostProcessingEnum)entry.Value;
                            break;
                        case "MFGC":
                            mfgc = (IMFGC)entry.Value;
                            break;
                        case "TraceImpedanceComplex":
                            traceImpedanceComplex = (FloatComplex)entry.Value;
                            isTraceImpedanceSerialized = true;
                            break;
                        case "IsDisplay":
                            isDisplay = (bool)entry.Value;
                            isDispSerialized = true;
                            break;
                        case "EquationEditorParser":
                            this.EquationEditorParser = (IEquationEditorParser)entry.Value;
                            break;
                        case "NoiseFigureResponseConfig":
                            noiseFigureResponseConfiguration = (NoiseFigureResponseConfigurationEnum)entry.Value;
                            break;
                        case "TraceCouplingGroup":
                            traceCouplingGroup = (GraphFormatCouplingGroup)entry.Value;
                            break;
                        case "TraceMemoryConfiguration":
                            memoryTraceConfiguration = (ITraceMemoryConfiguation)entry.Value;
                            break;
                        case "CurrentMemoryLocation":
                            // Switching here makes the stored location the active one. In write
                            // order this entry follows "TraceMemoryConfiguration", so the
                            // configuration is already restored when the switch happens.
                            SwitchActiveMemoryBuffers((MemoryTraceEnum)entry.Value);
                            break;
                    }
                }

                // Falls back to the older single-value key and sets only the real part. For
                // example, a stored 75 gives 75 + 0j. If that key is also missing, GetSingle
                // throws and the error is logged and rethrown.
                if (!isTraceImpedanceSerialized)
                {
                    try
                    {
                        this.traceImpedanceComplex.Real = info.GetSingle("TraceImped");
                    }
                    catch (Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Trace", e);
                        throw e;
                    }
                }

                // Streams without "IsDisplay" show only TR1 to TR4. Every other trace number is
                // loaded hidden.
                if (!isDispSerialized)
                {
                    //Set the trace display flag for loading existing instruments
                    switch (this.traceNum)
                    {
                        case TraceEnum.TR1:
                        case TraceEnum.TR2:
                        case TraceEnum.TR3:
                        case TraceEnum.TR4:
                            this.isDisplay = true;
                            break;
                        default:
                            this.isDisplay = false;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Trace", e);
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// Writes the trace under the same names the serialization constructor reads. Some groups
        /// are wrapped in their own try blocks so that one value that cannot be stored does not
        /// stop the rest from being written.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("DisplayAnnotation", DisplayAnnotation);
                info.AddValue("GraphType", GraphType);
                info.AddValue("IsActive", isActive);
                info.AddValue("TraceNum", traceNum);
                info.AddValue("response", response);
                info.AddValue("ResponseCollection", responseCollection);
                info.AddValue("TraceName", traceName);
                info.AddValue("Scaling", scaling);
                // The saved view mode can differ from the live one, as the steps below decide.
                ViewTraceEnum viewTrace = viewTraceMode;
                bool formattedRecall = false;
                // Scans every memory slot and stops at the first one that was recalled as
                // formatted data.
                foreach (KeyValuePair<MemoryTraceEnum, ITraceMemory> memory in MemoryConfiguration.MemorySetup)
                {
                    if (CheckIfFormattedRecall(memory.Key))
                    {
                        formattedRecall = true;
                        break;
                    }
                }
                // If any slot holds formatted recalled data and the current mode needs a memory
                // trace, the mode is saved as OnlyTrace. The live viewTraceMode field is left
                // unchanged.
                if (formattedRecall && RequireMemoryTrace(viewTraceMode))
                {
                    viewTrace = ViewTraceEnum.OnlyTrace;
                }
                info.AddValue("ViewTraceMode", viewTrace);
                info.AddValue("TraceConversion", traceConversion);
                info.AddValue("MathOperation", mathOperation);
                info.AddValue("TimeDomain", timeDomain);
                info.AddValue("EyeDiagram", eyeDiagram);
                info.AddValue("Smoothing", smoothing);
                info.AddValue("GainCompression", gainCompression);
                info.AddValue("GroupDelay", groupDelay);
                info.AddValue("DifferentialAmPm", diffAmPm);
                //MFGC may not be serializable depending on trace format, just try to add value, and swallow the exception if
                //unable to add value.
                try
                {
                    info.AddValue("MFGC", mfgc);
                }
                catch (Exception) { }

                // If one of these four fails, the ones after it in this block are skipped.
                // "IsDisplay" is still written below.
                try
                {
                    info.AddValue("TraceImpedanceComplex", traceImpedanceComplex);
                    info.AddValue("DisplayAltTraceName", displayAltTraceName);
                    info.AddValue("NoiseFigurePostProcessing", noiseFigurePostProcessing);
                    info.AddValue("NoiseFigureResponseConfig", noiseFigureResponseConfiguration);
                }
                catch (Exception) { }
                info.AddValue("IsDisplay", isDisplay);

                //attempt to add the equation editor parser.  This parser may not be available in all application modes
                //therefore, just swallow any execption by wrapping this in a try-catch
                try
                {
                    info.AddValue("EquationEditorParser", equationEditorParser);
                }
                catch (Exception) { }
                info.AddValue("TraceCouplingGroup", traceCouplingGroup);
                // A failure here is only logged, not rethrown. On load the trace then keeps
                // whatever memory configuration and location it ends up with.
                try
                {
                    info.AddValue("TraceMemoryConfiguration", memoryTraceConfiguration);
                    info.AddValue("CurrentMemoryLocation", MemoryConfiguration.CurrentMemoryLocation);
                }
                catch (Exception)
                {
                    MtELWrapper.WriteErrorToEventLog("GetObjectData::Exception when trying to serialize mem trace related data");
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Trace", e);
                throw e;
            }
        }

        /// <summary>
        /// Copies settings from another trace section by section, each in its own try block. The
        /// variable exception keeps only the most recent failure and is thrown after all sections
        /// have been attempted. For example, if both scaling and smoothing fail, the smoothing
        /// error is thrown once MFGC has been tried, after being logged again by the outer catch.
        /// </summary>
        internal void InitializeFromClone(ITrace clone)
        {
            Exception exception = null;
            try
            {
                try
                {
                    // The noise-figure fields are copied before SetResponse runs, so they are
                    // already in place when the response is set up.
                    ResponseEnum enumValue = ((IResponseSetting)clone.Response).ParamName;
                    noiseFigurePostProcessing = clone.NoiseFigurePostProcessing;
                    noiseFigureResponseConfiguration = clone.NoiseFigureResponseConfiguration;
                    SetResponse(enumValue);
                    // Each of these per-response copies catches its own exception, so a port the
                    // response rejects does not stop the other copies.
                    try
                    {
                        ((IResponseSetting)UserDefine).DrivingPort = ((IResponseSetting)clone.UserDefine).DrivingPort;
                        ((IResponseSetting)UserDefine).Denominator = ((IResponseSetting)clone.UserDefine).Denominator;
                        ((IResponseSetting)UserDefine).Numerator = ((IResponseSetting)clone.UserDefine).Numerator;
                    }
                    catch (VNAArgumentException) { }

                    try
                    {
                        ((IResponseSetting)ExternalAnalog1).DrivingPort = ((IResponseSetting)clone.ExternalAnalog1).DrivingPort;
                    }
                    catch (VNAArgumentException) { }
                    try
                    {
                        ((IResponseSetting)ExternalAnalog2).DrivingPort = ((IResponseSetting)clone.ExternalAnalog2).DrivingPort;
                    }
                    catch (VNAArgumentException) { }
                    try
                    {
                        // Skipped when the clone has no mean optical power response of this kind.
                        // KeyNotFoundException from the lookup is ignored.
                        if (clone.MeanOpticalPower1 != null)
                        {
                            ((IResponseSetting)MeanOpticalPower1).DrivingPort = ((IResponseSetting)clone.MeanOpticalPower1).DrivingPort;
                            MeanOpticalPower1.Responsivity = clone.MeanOpticalPower1.Responsivity;
                        }
                    }
                    catch (KeyNotFoundException) { }
                    try
                    {
                        if (clone.MeanOpticalPower2 != null)
                        {
                            ((IResponseSetting)MeanOpticalPower2).DrivingPort = ((IResponseSetting)clone.MeanOpticalPower2).DrivingPort;
                            MeanOpticalPower2.Responsivity = clone.MeanOpticalPower2.Responsivity;
                        }
                    }
                    catch (KeyNotFoundException) { }
                    try
                    {
                        ((MixedModeResponse)MixedModeResponse).InitializeFromClone(clone.MixedMode);
                        // Mixed-mode set-up on the calibration module runs only when the whole
                        // chain of objects exists, and it is given the trace number as an int.
                        if (ActionClass != null && ActionClass.ChannelComponents != null && ActionClass.ChannelComponents.BaseCalModule != null)
                            ActionClass.ChannelComponents.BaseCalModule.PerformMixedModeInit((int)this.TraceNum);
                    }
                    catch (Exception) { }
                    // Setting this property writes to the current memory slot and raises the
                    // trace-math availability event.
                    this.MemoryFormattedRecalled = false;
                    this.DoNotOverrideRawMemory = false;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace response related items for ." + traceNum.ToString(), e);
                    exception = e;
                }

                displayAnnotation = clone.DisplayAnnotation;
                try
                {
                    ((Scaling)this.Scaling).InitializeFromClone(clone.Scaling);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace scaling related items for ." + traceNum.ToString(), e);
                    exception = e;
                }

                try
                {
                    // The cast needs the clone to be a concrete Trace. Any other ITrace throws
                    // here, the error is recorded, and this whole math and memory section is
                    // skipped.
                    Trace cloneTrace = (Trace)clone;
                    mathOperation.InitializeFromClone(cloneTrace.MathOperation);
                    ((EquationEditorParser)equationEditorParser).InitializeFromClone((EquationEditorParser)cloneTrace.EquationEditorParser, EquationEditorHelperFunctions.GetCurrentChannelNum(this.ActionClass));
                    try
                    {
                        // With a memory configuration, the configuration is copied and the clone's
                        // active location is used. Without one, the slot for this trace number is
                        // filled from the clone's raw memory buffer.
                        if (clone.MemoryConfiguration != null)
                        {
                            ((TraceMemoryConfiguration)memoryTraceConfiguration).InitializeFromClone(clone.MemoryConfiguration);
                            SwitchActiveMemoryBuffers(clone.MemoryConfiguration.CurrentMemoryLocation);
                        }
                        else
                        {
                            MemoryTraceEnum memTrace = TraceMemoryConfiguration.GetCorrespondingMemoryTraceGivenTraceEnum(traceNum);
                            SwitchActiveMemoryBuffers(memTrace);
                            ITraceMemory traceMemory = MemoryConfiguration.MemorySetup[memTrace];
                            // Availability is cleared while the buffers and trace number are
                            // replaced, then set to the clone's value.
                            traceMemory.Memory.MemoryTraceAvailable = false;
                            traceMemory.Memory.MemoryRawBuf = cloneTrace.MemoryBuffers.DataBuffs[TraceMemoryBuffEnum.MemoryRawBuff];
                            traceMemory.Memory.MemoryInOutBuff = traceMemory.Memory.MemoryRawBuf;
                            traceMemory.Memory.TraceNum = traceNum;
                            traceMemory.Memory.MemoryTraceAvailable = clone.MemoryTraceAvailable;
                            ((TraceMemory)traceMemory).IsMemValidTraceMem = clone.MemoryTraceAvailable;
                            TraceMemoryConfiguration memoryConfiguration = (TraceMemoryConfiguration)MemoryConfiguration;
                            memoryConfiguration.MemoryTraceAvailable = clone.MemoryTraceAvailable;
                            // The memory trace is shown only when the clone reported memory data
                            // as available.
                            if (memoryConfiguration.MemoryTraceAvailable)
                                traceMemory.Display = true;
                        }
                    }
                    catch (Exception)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace memory trace related items for ." + traceNum.ToString());
                    }
                    // Runs after the memory section, even if it failed, so the conversion step
                    // gets whatever in-out buffer is now active. It is then told to recompute
                    // memory data.
                    GraphTypeConversion.MemoryInOutBuf = MemoryInOutBuf;
                    ViewTraceMode = clone.ViewTraceMode;
                    GraphTypeConversion.CalculateMemoryData = true;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace mathoperation related items for ." + traceNum.ToString(), e);
                    exception = e;
                }

                try
                {
                    // Time-domain settings are copied only when both traces support them, and the
                    // eye diagram only when both also support eye diagrams.
                    if (TimeDomainOptionsAvailable && clone.TimeDomainOptionsAvailable)
                    {
                        ((TimeDomain)timeDomain).InitializeFromClone(clone.TimeDomain);
                        if (EyeDiagramOptionAvailable && clone.EyeDiagramOptionAvailable)
                        {
                            EyeDiagram eye = (EyeDiagram)eyeDiagram;
                            eye.InitializeFromClone(clone.EyeDiagram);
                            // True for the three view modes that draw memory data.
                            bool showsMemory = ViewTraceMode == ViewTraceEnum.OnlyMemory || ViewTraceMode == ViewTraceEnum.TraceAndMemory || ViewTraceMode == ViewTraceEnum.TraceMathMemory;
                            if (eye.EyeDiagramIsOn)
                            {
                                // When the eye is on, it is set up first. If memory is shown, data
                                // for the current memory slot is then prepared; FirstOrDefault
                                // returns a default pair when no slot has that key.
                                eye.SetupEyeDiagram();
                                if (showsMemory)
                                {
                                    ((EyeDiagram)EyeDiagram).PrepareDataForMemory(MemoryConfiguration.MemorySetup.FirstOrDefault(memory => memory.Key == MemoryConfiguration.CurrentMemoryLocation));
                                }
                            }
                            else if (showsMemory)
                            {
                                ((EyeDiagram)EyeDiagram).RaiseEventForMemoryTraceChange(false);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace time domain related items for ." + traceNum.ToString(), e);
                    exception = e;
                }

                try
                {
                    // Assigning GraphType goes through the property setter, which may throw, so it
                    // is guarded separately.
                    GraphType = clone.GraphType;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone for graphtype." + traceNum.ToString(), e);
                    exception = e;
                }

                // These plain copies have no inner try. An exception here goes straight to the
                // outer catch and skips every section after it.
                TraceName = clone.TraceName;
                DisplayAltTraceName = clone.DisplayAltTraceName;
                isDisplay = clone.IsDisplay;
                TraceCouplingGroup = clone.TraceCouplingGroup;
                traceImpedanceComplex = clone.TraceImpedanceComplex;

                try
                {
                    ((TraceConversion)traceConversion).InitializeFromClone(clone.TraceConversion);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace conversion related items for ." + traceNum.ToString(), e);
                    exception = e;
                }
                try
                {
                    ((Smoothing)smoothing).InitializeFromClone(clone.Smoothing);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace smoothing related items for ." + traceNum.ToString(), e);
                    exception = e;
                }
                try
                {
                    ((GroupDelay)groupDelay).InitializeFromClone(clone.GroupDelay);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace groupDelay related items for ." + traceNum.ToString(), e);
                    exception = e;
                }
                try
                {
                    ((DifferentialAmPm)diffAmPm).InitializeFromClone(clone.DiffAmPm);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace DifferentialAmPm related items for ." + traceNum.ToString(), e);
                    exception = e;
                }
                try
                {
                    ((GainCompression)gainCompression).InitializeFromClone(clone.GainCompression);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone gain compression related items for ." + traceNum.ToString(), e);
                    exception = e;
                }
                try
                {
                    ((MFGC)mfgc).InitializeFromClone(clone.MFGC);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone mfgc related items for ." + traceNum.ToString(), e);
                    exception = e;
                }

                // Rethrowing after all sections have run means callers learn that something
                // failed, while everything that could be copied has been copied.
                if (exception != null)
                    throw exception;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to initializeFromClone trace items for ." + traceNum.ToString(), e);
                throw e;
            }
        }

        public GraphTypeEnum MemoryFormattedRecalledGraphType
        {
            get { return memoryFormattedRecalledGraphType; }
            set { memoryFormattedRecalledGraphType = value; }
        }

        /// <summary>
        /// Reads and writes the formatted-recall flag of whichever memory slot is current. The
        /// setter also raises the trace-math availability event, because that availability can
        /// depend on this flag.
        /// </summary>
        public bool MemoryFormattedRecalled
        {
            get { return MemoryConfiguration.MemorySetup[MemoryConfiguration.CurrentMemoryLocation].MemoryFormattedRecalled; }
            set
            {
                MemoryConfiguration.MemorySetup[MemoryConfiguration.CurrentMemoryLocation].MemoryFormattedRecalled = value;

                FireTraceMathAvailableEvents();
            }
        }

        /// <summary>
        /// Does nothing when there are no subscribers. Otherwise it reads ActionClass for the
        /// channel number and application name, so ActionClass must be set by then.
        /// </summary>
        public void FireTraceMathAvailableEvents()
        {
            if (TraceMathAvailableChangeEvent != null)
            {
                TraceMathAvailableChangeEvent(this, new ThreeParamEventArgs<bool>(TraceMathAvailable, this.ActionClass.ChannelNumber, this.ActionClass.AppName));
            }
        }

        public bool TraceMathSaveWithMemoryTrace
        { get { return traceMathSaveWithMemoryTrace; } set { traceMathSaveWithMemoryTrace = value; } }

        /// <summary>
        /// Reports false while ActionClass.WaitForRegeneratePC is true, without changing the stored
        /// flag. Once the wait ends, the stored value is returned again.
        /// </summary>
        public bool RegenerateMemoryTrace
        {
            get
            {
                bool regen = regenerateMemoryTrace;
                if (ActionClass.WaitForRegeneratePC == true)
                    regen = false;
                return regen;
            }
            set { regenerateMemoryTrace = value; }
        }

        /// <summary>
        /// Creates the helper on first use if it was never set or was set to null.
        /// </summary>
        internal TraceHelper Helper
        {
            get
            {
                if (helper == null)
                    helper = new TraceHelper(this);
                return helper;
            }
            set { helper = value; }
        }
        internal TraceMathOperation MathOperation
        {
            get { return mathOperation; }
            set { mathOperation = value; }
        }

        internal bool DoNotOverrideRawMemory
        {
            get { return doNotOverrideRawMemory; }
            set { doNotOverrideRawMemory = value; }
        }

        public IEquationEditorParser EquationEditorParser
        {
            get { return equationEditorParser; }
            set { equationEditorParser = value; }
        }

        /// <summary>
        /// True only for a noise power response when option DifferentialNoiseFigure_048 is
        /// available, the channel's DUT configuration is Differential, and the noise-figure
        /// configuration is RCVR_1_BOTH_RCVR or MTTE_DEVMODE. Any other combination returns false.
        /// </summary>
        public bool IsBothRcvrsNeeded
        {
            get
            {
                if (this.Response is NoisePowerResponse)
                {
                    NoiseFigureResponseConfigurationEnum nfConfig = this.NoiseFigureResponseConfiguration;
                    // Reaches the channel through SystemControl using ActionClass.ChannelNumber,
                    // so ActionClass must be set whenever the response is a noise power response.
                    if (this.Response is NoisePowerResponse && SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 == true &&
                        SystemControl.Instance.ChannelCollection[this.ActionClass.ChannelNumber].TransmisionReflection.NoiseFigureCollection.DiffNFDUTConfig == DiffNoiseFigureDUTConfig.Differential)
                    {
                        if (nfConfig == NoiseFigureResponseConfigurationEnum.RCVR_1_BOTH_RCVR || nfConfig == NoiseFigureResponseConfigurationEnum.MTTE_DEVMODE)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
    }
}
