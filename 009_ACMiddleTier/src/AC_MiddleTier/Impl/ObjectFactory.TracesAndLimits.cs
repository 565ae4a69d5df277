/*
 * Builds the trace collection for one channel and wires every trace in it with its processing
 * blocks, time-domain setup, markers, limits, scaling and measurement responses. The collection
 * size follows the model in m_ValleNor, and Model4 gets only the S11 response while the other
 * models also get S12, S21 and S22. The S-parameter objects are built once per call and the same
 * instances go into every trace's response collection; the user-defined and DC responses are new
 * for each trace. Each trace ends by selecting S11, registering its markers with the channel's
 * marker-table entry and getting a post-processing controller. Any exception is logged and
 * rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using BrireZo;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.Validation;

namespace AC_MiddleTier.Impl
{
    // This is a concrete factory to create business objects at runtime.  To create new business objects, 
    // you need new instantiation methods in this factory.
    // This factory relies on the class loader to instantiate background GUI objects. 
    // To facilitate this, create new methods in this class to register new objects to 'CreateMtGuiClasses()'.
    public partial class ObjectFactory : IObjectFactory
    {
        #region Non-Public Methods
        // create all traces on all channels.  Each trace requires a SParameter
        internal virtual TraceCollection CreateTraces(MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum app, 
            IIApplicationAccessPoint appObj, IIActionClass actionClass)
        {
            // Starts null and is only assigned inside the model branches below, so the property
            // setters that follow rely on one of those branches having matched.
            TraceCollection tCol = null;

            try
            {
                // The model check below reads the factory's own m_ValleNor, but the collection
                // constructors are given the value from this system control instead.
                ISystemControl sysControl = appObj.SysControl;

                // Model2M, Model2 and Model4 all get a 16-trace collection; only Model8 gets 4.
                if (m_ValleNor == MTEnum.ValleNor.Model2M || m_ValleNor == MTEnum.ValleNor.Model2)
                {
                    tCol = new TraceCollection(16, sysControl.ValleNor);
                }
                else if (m_ValleNor == MTEnum.ValleNor.Model4)
                {
                    tCol = new TraceCollection(16, sysControl.ValleNor);
                }
                else if (m_ValleNor == MTEnum.ValleNor.Model8)
                {
                    // Model8 is the one model sized at 4 traces.
                    tCol = new TraceCollection(4, sysControl.ValleNor);
                }

                // set the channel component
                tCol.ChanNum = chanNum;

                // set Application
                tCol.AppName = app;

                // set Trace num, Format, Measurement for response, s11
                SParameter s11 = new SParameter(chanNum, MTEnum.ParamDefEnum.PORT1_SWEPT
                                                         , MTEnum.ParamDefEnum.REFEREN_PARAMETER
                                                         , MTEnum.PortNumberEnum.PortNumber1
                                                         , MTEnum.ResponseEnum.SWEPT_MEAS_PORT1, "S11",
                                                appObj) { ActionClass = actionClass };

                // set Trace num, Format, Measurement for response, s12
                SParameter s12 = null;
                // s12, s21 and s22 stay null for Model4, and the same model test guards their use
                // further down, so a null is never added to a response collection.
                SParameter s21 = null;
                SParameter s22 = null;

                // Model4 gets only the port-1 response; every other model builds the remaining
                // three S-parameters here.
                if (m_ValleNor != MTEnum.ValleNor.Model4)
                {
                    s12 = new SParameter(chanNum, MTEnum.ParamDefEnum.PORT1_SWEPT
                                                         , MTEnum.ParamDefEnum.PORT2_FIXED
                                                         , MTEnum.PortNumberEnum.PortNumber2
                                                         , MTEnum.ResponseEnum.FIXED_MEAS_PORT2, "S12",
                                                appObj) { ActionClass = actionClass };

                    // set Trace num, Format, Measurement for response, s21
                    s21 = new SParameter(chanNum, MTEnum.ParamDefEnum.PORT2_SWEPT
                                                             , MTEnum.ParamDefEnum.REFEREN_PARAMETER
                                                             , MTEnum.PortNumberEnum.PortNumber1
                                                             , MTEnum.ResponseEnum.SWEPT_MEAS_PORT2, "S21",
                                                    appObj) { ActionClass = actionClass };

                    // set Trace num, Format, Measurement for response, s22
                    s22 = new SParameter(chanNum, MTEnum.ParamDefEnum.PORT2_SWEPT
                                                             , MTEnum.ParamDefEnum.PORT2_FIXED
                                                             , MTEnum.PortNumberEnum.PortNumber2
                                                             , MTEnum.ResponseEnum.FIXED_MEAS_PORT1, "S22",
                                                    appObj) { ActionClass = actionClass };
                }
                
                // Indexed by channel and cast to ChanMarker further down; a wrong entry type
                // throws InvalidCastException, which the catch logs and rethrows.
                IMarkerTable markerTable = sysControl.MarkerController;

                // loop thru all instantiated traces
                foreach (Trace trace in tCol)
                {
                    // Each trace shares the action class passed in, the same one handed to every
                    // response and block built in this loop.
                    trace.ActionClass = actionClass;

                    // Smoothing accepts a percentage from 0 to 100, so 50 passes and 150 is
                    // outside the spec.
                    Smoothing smoothing = new Smoothing(actionClass, trace)
                                              {
                                                  ChannelComponents = appObj,
                                                  PercentageValidator =
                                                      new RangeValidator<float>(
                                                      new ValidationSpec<float>(0f, 100f))
                                              };

                    trace.Smoothing = smoothing;

                    // Group delay uses the same kind of percentage validator but with a narrower
                    // ceiling of 20.
                    GroupDelay groupDelay = new GroupDelay(actionClass, trace)
                                                {
                                                    ChannelComponents = appObj,
                                                    PercentageValidator =
                                                        new RangeValidator<float>(
                                                        new ValidationSpec<float>(0f, 20f))
                                                };

                    trace.GroupDelay = groupDelay;

                    // set raw data C-trace reference
                    GetDataBeforeMemMath dataBeforeMemMath = new GetDataBeforeMemMath(trace)
                                                                 {ChannelComponents = appObj};

                    // The raw-data block, the post-processing start block and the math operator
                    // are each bound to this trace and share the channel components in appObj.
                    trace.DataBeforeTraceMathBlock = dataBeforeMemMath;

                    StartTracePostProcessingBlock startTracePostProcessingBlock =
                        new StartTracePostProcessingBlock(trace) {ChannelComponents = appObj};

                    trace.TracePostProcessingStartBlock = startTracePostProcessingBlock;

                    // set trace math operator
                    TraceMathOperation traceMathOperation = new TraceMathOperation(trace) {ChannelComponents = appObj};

                    trace.MathOperation = traceMathOperation;
                    // the trace's equation starts as the trace itself (a recall sets it from the clone's)
                    trace.EquationEditorParser = new EquationEditorParser(trace.TraceNum.ToString(), trace.TraceNum, chanNum);

                    // Conversion is keyed by the trace number as well as holding the trace itself.
                    TraceConversion traceConversion = new TraceConversion(trace.TraceNum, actionClass, trace)
                                                          {ChannelComponents = appObj};

                    trace.TraceConversion = traceConversion;

                    // instantiate gain compression
                    GainCompression gainCompression = new GainCompression(trace, chanNum, actionClass)
                                                          {ChannelComponents = appObj};

                    // set gain compression
                    trace.GainCompression = gainCompression;

                    // Like gain compression, MFGC gets the channel components after construction
                    // through the object initializer.
                    MFGC mfgc = new MFGC(actionClass, trace) {ChannelComponents = appObj};

                    trace.MFGC = mfgc;

                    // set time domain
                    TimeDomain timeDomain = new TimeDomain(trace) {ChannelComponents = appObj};

                    // All four gate validators use the same symmetric span of ±999.999; unlike the
                    // range validators below, they carry no action flag.
                    TimeDomainGate timeDomGate = new TimeDomainGate(timeDomain)
                                                      {
                                                          StartValidator =
                                                              new RangeValidator<double>(
                                                              new ValidationSpec<double>(-999.999, 999.999)),
                                                          StopValidator =
                                                              new RangeValidator<double>(
                                                              new ValidationSpec<double>(-999.999, 999.999)),
                                                          CenterValidator =
                                                              new RangeValidator<double>(
                                                              new ValidationSpec<double>(-999.999, 999.999)),
                                                          SpanValidator =
                                                              new RangeValidator<double>(
                                                              new ValidationSpec<double>(-999.999, 999.999))
                                                      };

                    // The defaults are consistent with start, stop, center and span order: center
                    // (1e-9 + 2e-9) / 2 = 1.5e-9 and span 2e-9 − 1e-9 = 1e-9.
                    timeDomGate.InitDefaultVal(1.0e-9, 2.0e-9, 1.5e-9, 1.0e-9);

                    // Each range validator carries ActionBitField.Flag.UpdateTimeList, which the
                    // gate validators do not.
                    TimeDomainRange timeDomRange = new TimeDomainRange(timeDomain)
                                                       {
                                                           StartValidator =
                                                               new RangeValidator<double>(
                                                               new ValidationSpec<double>(-999.999, 999.999,
                                                                                          ActionBitField.Flag.
                                                                                              UpdateTimeList)),
                                                           StopValidator =
                                                               new RangeValidator<double>(
                                                               new ValidationSpec<double>(-999.999, 999.999,
                                                                                          ActionBitField.Flag.
                                                                                              UpdateTimeList)),
                                                           CenterValidator =
                                                               new RangeValidator<double>(
                                                               new ValidationSpec<double>(-999.999, 999.999,
                                                                                          ActionBitField.Flag.
                                                                                              UpdateTimeList)),
                                                           SpanValidator =
                                                               new RangeValidator<double>(
                                                               new ValidationSpec<double>(-999.999, 999.999,
                                                                                          ActionBitField.Flag.
                                                                                              UpdateTimeList))
                                                       };

                    // Same order as the gate: center (−1e-9 + 4e-9) / 2 = 1.5e-9 and span 4e-9 −
                    // (−1e-9) = 5e-9.
                    timeDomRange.InitDefaultVal(-1.0e-9, 4.0e-9, 1.5e-9, 5.0e-9);

                    // Gate and range are built around the same TimeDomain, then attached to it
                    // before the time domain is attached to the trace.
                    timeDomain.GateSetup = timeDomGate;
                    timeDomain.RangeSetup = timeDomRange;
                    trace.TimeDomain = timeDomain;

                    // This collection stays on the trace while graph conversion, limits, scaling
                    // and responses are built; it is replaced by a fresh one after the response is
                    // selected.
                    trace.MarkerCollection = new MarkerCollection(trace, chanNum
                                                                  , MTEnum.MarkerEnum.ALL_MARKERS
                                                                  , ((ChanMarker) markerTable[chanNum]));

                    GraphTypeConversion graphTypeConversion = new GraphTypeConversion(trace)
                                                                  {ChannelComponents = appObj};

                    trace.GraphTypeConversion = graphTypeConversion;

                    // instantiate limit controller
                    LimitController limitController = CreateLimitController(trace, appObj);

                    // set limit controller
                    trace.LimitController = limitController;

                    //*** scaleFactor ***
                    Scaling scaling = new Scaling(trace, SysCtrl.ValleNor);

                    // Holds one ScaleFactor per graph type, keyed by the enum value the loop casts
                    // from its counter.
                    Dictionary<MTEnum.GraphTypeEnum, IScaleFactor> scaleFactorDic =
                        new Dictionary<MTEnum.GraphTypeEnum, IScaleFactor>();

                    // Upper bound of the loop counter; graph types whose integer value is 32 or
                    // more get no scale factor.
                    const int graphTypeCount = 32;

                    // Counts from LOG_MAG's integer value up to 31 and treats every integer in
                    // that span as a graph type.
                    for (int i = (int) MTEnum.GraphTypeEnum.LOG_MAG;
                         i < graphTypeCount; i++)
                    {
                        ScaleFactor scFacGType = new ScaleFactor((MTEnum.GraphTypeEnum) i);

                        // First switch picks the resolution range: 0.001 to 1000 for magnitude and
                        // phase types, 1e-13 to 1e9 for group delay, and 1e-5 to 1e6 for
                        // everything else.
                        switch ((MTEnum.GraphTypeEnum) i)
                        {
                            case MTEnum.GraphTypeEnum.LOG_MAG:
                            case MTEnum.GraphTypeEnum.PHASE:
                            case MTEnum.GraphTypeEnum.UNWRAPPED_PHASE:
                            case MTEnum.GraphTypeEnum.WRAPPED_PHASE:
                                scFacGType.ResolutionValidator =
                                    new RangeValidator<float>(new ValidationSpec<float>(0.001F, 1000F));
                                break;
                            case MTEnum.GraphTypeEnum.GROUP_DELAY:
                                scFacGType.ResolutionValidator =
                                    new RangeValidator<float>(new ValidationSpec<float>(0.000000000000100F,
                                                                                        1000000000F));
                                break;
                            default:
                                scFacGType.ResolutionValidator =
                                    new RangeValidator<float>(new ValidationSpec<float>(0.00001F, 1000000F));
                                break;
                        }

                        // The reference line index is limited to 0 through 30 for every graph
                        // type.
                        scFacGType.RefLineValidator =
                            new RangeValidator<Int32>(new ValidationSpec<Int32>(0, 30));

                        // Second switch picks the reference-value range: the two cross types must
                        // be strictly positive (1e-8 to 999.99), while all others allow −999.99 to
                        // 999.99.
                        switch ((MTEnum.GraphTypeEnum) i)
                        {
                            case MTEnum.GraphTypeEnum.CROSS_LEFT:
                            case MTEnum.GraphTypeEnum.CROSS_RIGHT:
                                scFacGType.RefValueValidator =
                                    new RangeValidator<float>(new ValidationSpec<float>(0.00000001F, 999.99F));
                                break;
                            default:
                                scFacGType.RefValueValidator =
                                    new RangeValidator<float>(new ValidationSpec<float>(-999.99F, 999.99F));
                                break;
                        }

                        // The lower-pane validators ignore the graph type; each one gets the
                        // default resolution, reference-line and reference-value ranges.
                        scFacGType.LowerResolutionValidator =
                            new RangeValidator<float>(new ValidationSpec<float>(0.00001F, 1000000F));

                        scFacGType.LowerRefLineValidator =
                            new RangeValidator<Int32>(new ValidationSpec<Int32>(0, 30));

                        scFacGType.LowerRefValueValidator =
                            new RangeValidator<float>(new ValidationSpec<float>(-999.99F, 999.99F));

                        // Add throws on a duplicate key; each counter value is distinct, so each
                        // graph type is added once.
                        scaleFactorDic.Add((MTEnum.GraphTypeEnum) i, scFacGType);
                    }

                    // These indexers need each named graph type to have been added by the loop,
                    // that is, its integer value lies between LOG_MAG and 31; otherwise a
                    // KeyNotFoundException is logged and rethrown.
                    scaleFactorDic[MTEnum.GraphTypeEnum.SMITH].Resolution = 1;
                    scaleFactorDic[MTEnum.GraphTypeEnum.INV_SMITH].Resolution = 1;

                    scaleFactorDic[MTEnum.GraphTypeEnum.SMITH].LowerResolution = 1;
                    scaleFactorDic[MTEnum.GraphTypeEnum.INV_SMITH].LowerResolution = 1;

                    scaleFactorDic[MTEnum.GraphTypeEnum.SWR].Resolution = 1;
                    scaleFactorDic[MTEnum.GraphTypeEnum.SWR].LowerResolution = 1;

                    // Polar gets a resolution of 45 in both panes, and PHASE and LOG_MAG_PHASE get
                    // 45 in the lower pane only.
                    scaleFactorDic[MTEnum.GraphTypeEnum.POLAR].Resolution = 45;
                    scaleFactorDic[MTEnum.GraphTypeEnum.POLAR].LowerResolution = 45;

                    scaleFactorDic[MTEnum.GraphTypeEnum.PHASE].LowerResolution = 45;
                    scaleFactorDic[MTEnum.GraphTypeEnum.LOG_MAG_PHASE].LowerResolution = 45;

                    // The cross types get a reference value of 5, which lies inside their
                    // positive-only reference-value range.
                    scaleFactorDic[MTEnum.GraphTypeEnum.CROSS_RIGHT].ReferenceValue = 5;
                    scaleFactorDic[MTEnum.GraphTypeEnum.CROSS_LEFT].ReferenceValue = 5;

                    // Group delay starts at 1e-6 in both panes, inside its 1e-13 to 1e9 upper-pane
                    // resolution range.
                    scaleFactorDic[MTEnum.GraphTypeEnum.GROUP_DELAY].Resolution = .000001F;
                    scaleFactorDic[MTEnum.GraphTypeEnum.GROUP_DELAY].LowerResolution = .000001F;

                    scaleFactorDic[MTEnum.GraphTypeEnum.AMPLITUDE].Resolution =
                        0.000000001F;
                    scaleFactorDic[MTEnum.GraphTypeEnum.AMPLITUDE].LowerResolution =
                        0.000000001F;

                    scaleFactorDic[MTEnum.GraphTypeEnum.DELAY].Resolution =
                        0.000000000001F;
                    scaleFactorDic[MTEnum.GraphTypeEnum.DELAY].LowerResolution =
                        0.000000000001F;

                    // The dictionary is handed over only after all per-type defaults above are
                    // set.
                    scaling.ScaleFactors = scaleFactorDic;

                    // The phase offset is limited to one turn either way, from −360 to 360.
                    scaling.PhaseOffsetValidator =
                        new RangeValidator<Single>(new ValidationSpec<Single>(-360, 360));

                    scaling.ActionClass = actionClass;

                    trace.Scaling = scaling;

                    // A new response collection is built for each trace, but the S-parameter
                    // entries added to it are the instances shared across all traces.
                    TraceResponseCollection traceResponses = new TraceResponseCollection();

                    // User Defined 
                    UserDefined ud = new UserDefined(chanNum, appObj) { ActionClass = actionClass };

                    // Each of the three per-trace responses gets its own RatioData with the same
                    // size argument.
                    RatioData ratioUD = new RatioData(201, SysCtrl.ValleNor);
                    ud.DataInterface = ratioUD;

                    // DC1
                    ExternalAnalogIn dc1 = new ExternalAnalogIn(chanNum, MTEnum.ParamDefEnum.EXT_INPUT1
                                                                , MTEnum.ResponseEnum.EXT_ANALOG_IN_DC_CHAN1
                                                                , "DC1") { ActionClass = actionClass, ChannelComponents = appObj };

                    RatioData ratioDC1 = new RatioData(201, SysCtrl.ValleNor);

                    dc1.DataInterface = ratioDC1;

                    // DC2
                    ExternalAnalogIn dc2 = new ExternalAnalogIn(chanNum, MTEnum.ParamDefEnum.EXT_INPUT2
                                                                , MTEnum.ResponseEnum.EXT_ANALOG_IN_DC_CHAN2
                                                                , "DC2") { ActionClass = actionClass, ChannelComponents = appObj };

                    RatioData ratioDC2 = new RatioData(201, SysCtrl.ValleNor);


                    dc2.DataInterface = ratioDC2;


                    // Responses are keyed by ResponseEnum, and each key here is distinct, so Add
                    // does not hit a duplicate within one trace.
                    traceResponses.Responses.Add(MTEnum.ResponseEnum.USER_DEFINED, ud);
                    traceResponses.Responses.Add(MTEnum.ResponseEnum.EXT_ANALOG_IN_DC_CHAN1, dc1);
                    traceResponses.Responses.Add(MTEnum.ResponseEnum.EXT_ANALOG_IN_DC_CHAN2, dc2);

                    traceResponses.Responses.Add(MTEnum.ResponseEnum.SWEPT_MEAS_PORT1, s11);

                    // Same model test as the one that created s12, s21 and s22, so they are added
                    // only when they exist.
                    if (m_ValleNor != MTEnum.ValleNor.Model4)
                    {
                        traceResponses.Responses.Add(MTEnum.ResponseEnum.FIXED_MEAS_PORT2, s12);
                        traceResponses.Responses.Add(MTEnum.ResponseEnum.SWEPT_MEAS_PORT2, s21);
                        traceResponses.Responses.Add(MTEnum.ResponseEnum.FIXED_MEAS_PORT1, s22);
                    }

                    trace.ResponseCollection = traceResponses;

                    // S11 is the starting response for every trace; its key is present for every
                    // model because it is added outside the Model4 test.
                    trace.SetResponse(MTEnum.ResponseEnum.SWEPT_MEAS_PORT1);

                    // Built after the response is selected, and it is this instance that is
                    // registered in the channel marker's MrkList under the trace number.
                    trace.MarkerCollection = new MarkerCollection(trace, chanNum
                                                                  , MTEnum.MarkerEnum.ALL_MARKERS
                                                                  , ((ChanMarker) markerTable[chanNum]));

                    ((ChanMarker) markerTable[chanNum]).MrkList.Add(trace.TraceNum, trace.MarkerCollection);

                    //Channel postProcessingController: information flow from the traceBlocks to 
                    //acquisition and workflow/actionClasses 
                    //in directed flow from the traceBlock / SourceBlock to the source
                    trace.TracePostProcessingController = CreateTraceController(chanNum, app, trace, sysControl);
                }
            }
            catch(Exception e)
            {
                //Needs to be left in
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateTraces", e); 

                // A bare throw rethrows the same exception with its stack trace, so callers never
                // get a partially built collection back.
                throw;
            }
            
            // Reached only when every trace was fully wired without an exception.
            return tCol;
        }


        /// <summary>
        /// Builds a DualTraceLimitController for the host trace and returns it typed as the
        /// LimitController base.
        /// </summary>
        private static LimitController CreateLimitController(Trace hostTrace, 
            IIApplicationAccessPoint channelComponent)
        {
            LimitController limCtrl = new DualTraceLimitController(hostTrace, channelComponent) ;
            // Upper and lower limits get separate LimitCollection instances, both bound to the
            // same channel components.
            limCtrl.LimitCollection = new LimitCollection(channelComponent);
            limCtrl.LowerTraceLimitCollection = new LimitCollection(channelComponent);

            return limCtrl;
        }
        #endregion
    }
}
