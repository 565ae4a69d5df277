/*
 * Builds the set of traces for one channel of an application and wires each trace into the
 * application's data and the channel's marker table. The number of traces depends on the
 * instrument model. The S11 response, and for every model except Hamilton the S12, S21 and S22
 * responses, are created once and bound to the application's raw, corrected and post-processed
 * S-parameter tables, so every trace refers to the same instances. Each trace then gets its own
 * post-processing blocks, scaling with limits and defaults for each graph type, a response
 * collection, a marker collection and a trace controller, in that order. Any exception is logged
 * and rethrown, so a caller never receives a half-built collection.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization.Formatters.Soap;

using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl
{
    public partial class ObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Creating a collection of trace objects. All traces share the S-Parameter response objects,
        /// which are connected to the S-Parameter data of the application. Each trace also gets its
        /// post processing blocks, its scaling, its response collection and its markers.
        /// </summary>
        /// <param name="chanNum">The channel of the traces that are being created</param>
        /// <param name="app">The application associated with the traces that are being created</param>
        /// <returns>Collection of traces</returns>
        internal virtual TraceCollection CreateTrTraces(
 	       MTEnum.ChannelEnum chanNum,  MTEnum.ApplicationEnum app, IIApplicationAccessPoint appObj, IIActionClass actionClass)
        {
            // The whole build sits in one try block, so a failure at any step, including a trace
            // part way through setup, ends in the log-and-rethrow path and no collection is
            // returned.
            try
            {
                // The system control supplies the model value that is passed to the trace
                // collection, the scaling objects and every RatioData buffer. It also supplies the
                // marker controller used to register each trace's markers.
                ISystemControl sysCntrl = appObj.SysControl;

                TraceCollection trColl = null;
                // Only these model values set trColl; for any other model it stays null and the
                // ChanNum assignment below throws, which the catch block logs and rethrows. The
                // driver families (Krakatoa, KittyHawk, ONEPort) get 16 traces, as Hamilton.
                if (m_ValleNor == MTEnum.ValleNor.Vesuvius ||
                    m_ValleNor == MTEnum.ValleNor.Vulcan)
                {
                    // The model branch is chosen from the m_ValleNor field, but the collection is
                    // built with sysCntrl.ValleNor. Both branches that give 16 traces pass the
                    // same arguments.
                    trColl = new TraceCollection(16, sysCntrl.ValleNor);
                }
                else if (m_ValleNor == MTEnum.ValleNor.Hamilton || m_ValleNor == MTEnum.ValleNor.Krakatoa ||
                    m_ValleNor == MTEnum.ValleNor.KittyHawk || m_ValleNor == MTEnum.ValleNor.ONEPort)
                {
                    trColl = new TraceCollection(16, sysCntrl.ValleNor);
                }
                else if (m_ValleNor == MTEnum.ValleNor.Mobius2)
                {
                    // Mobius2 gets only 4 traces, so the per-trace loop below runs four times
                    // instead of sixteen.
                    trColl = new TraceCollection(4, sysCntrl.ValleNor);
                }

                trColl.ChanNum = chanNum;
                trColl.AppName = app;

                // Creating the SParameter objects and connecting them to the raw, corrected and
                // post processed data sets of the SParamDataCollection object, which is an indexer
                // class that allows indexing into the group of RatioData sets.
                ISparamDataCollection sdc = appObj.SparamData;

                // S11 is built for every model. Its three data interfaces come from the
                // application's S-parameter collection, indexed by table kind: raw, corrected and
                // post-processed.
                SParameter resp1 = new SParameter(chanNum, MTEnum.ParamDefEnum.B1, 
                    MTEnum.ParamDefEnum.A1, MTEnum.PortNumberEnum.Port1, 
                    MTEnum.ResponseEnum.S11, "S11", appObj);
                resp1.ActionClass = actionClass;
                resp1.RawDataInterface = sdc[MTEnum.SparamTableEnum.RawS11];
                resp1.CorrectedDataInterface = sdc[MTEnum.SparamTableEnum.CorS11];
                resp1.PostProcessDataInterface = sdc[MTEnum.SparamTableEnum.PostProcessS11];

                SParameter resp5 = null;
                SParameter resp6 = null;
                SParameter resp7 = null;

                // Every model other than Hamilton, including Mobius2 and the driver families,
                // builds the three other S-parameter responses with the same three-table wiring as
                // S11.
                if (m_ValleNor != MTEnum.ValleNor.Hamilton)
                {
                    resp5 = new SParameter(chanNum, MTEnum.ParamDefEnum.B1, 
                        MTEnum.ParamDefEnum.A2, MTEnum.PortNumberEnum.Port2, 
                        MTEnum.ResponseEnum.S12, "S12", appObj);
                    resp5.ActionClass = actionClass;
                    resp5.RawDataInterface = sdc[MTEnum.SparamTableEnum.RawS21];
                    resp5.CorrectedDataInterface = sdc[MTEnum.SparamTableEnum.CorS21];
                    resp5.PostProcessDataInterface = sdc[MTEnum.SparamTableEnum.PostProcessS21];

                    resp6 = new SParameter(chanNum, MTEnum.ParamDefEnum.B2, 
                        MTEnum.ParamDefEnum.A1, MTEnum.PortNumberEnum.Port1, 
                        MTEnum.ResponseEnum.S21, "S21", appObj);
                    resp6.ActionClass = actionClass;
                    resp6.RawDataInterface = sdc[MTEnum.SparamTableEnum.RawS12];
                    resp6.CorrectedDataInterface = sdc[MTEnum.SparamTableEnum.CorS12];
                    resp6.PostProcessDataInterface = sdc[MTEnum.SparamTableEnum.PostProcessS12];

                    resp7 = new SParameter(chanNum, MTEnum.ParamDefEnum.B2, 
                        MTEnum.ParamDefEnum.A2, MTEnum.PortNumberEnum.Port2, 
                        MTEnum.ResponseEnum.S22, "S22", appObj);
                    resp7.ActionClass = actionClass;
                    resp7.RawDataInterface = sdc[MTEnum.SparamTableEnum.RawS22];
                    resp7.CorrectedDataInterface = sdc[MTEnum.SparamTableEnum.CorS22];
                    resp7.PostProcessDataInterface = sdc[MTEnum.SparamTableEnum.PostProcessS22];
                }
                
                // Creating the next level of the data hierarchy for each Trace object
                foreach (Trace trace in trColl)
                {
                    // Everything created inside this loop is new for each trace. Only the
                    // S-parameter responses, appObj, actionClass and the system control are shared
                    // by all traces of the channel.
                    trace.ActionClass = actionClass;               

                    #region TracePostProcessing
                    
                    // creating the Smoothing block 
                    Smoothing smoothing = new Smoothing(actionClass, trace);
                    // The smoothing percentage is limited by the spec 0 to 100, so 50 falls inside
                    // and 120 falls outside.
                    smoothing.ChannelComponents = appObj;
                    smoothing.PercentageValidator =
                        new Validation.RangeValidator<float>(new Validation.ValidationSpec<float>(0.0f, 100.0f));
                    trace.Smoothing = smoothing;
                    // creating the GroupDelay block
                    GroupDelay groupDelay = new GroupDelay(actionClass, trace);
                    groupDelay.ChannelComponents = appObj;
                    // Group delay also uses a PercentageValidator, but its spec is 0 to 20, much
                    // narrower than the 0 to 100 used for smoothing and differential AM/PM.
                    groupDelay.PercentageValidator =
                        new Validation.RangeValidator<float>(new Validation.ValidationSpec<float>(0.0f, 20.0f));
                    trace.GroupDelay = groupDelay;
                    // creating the differential AM/PM block; its aperture is a smoothing percentage
                    DifferentialAmPm diffAmPm = new DifferentialAmPm(actionClass, trace);
                    diffAmPm.ChannelComponents = appObj;
                    diffAmPm.PercentageValidator =
                        new Validation.RangeValidator<float>(new Validation.ValidationSpec<float>(0.0f, 100.0f));
                    trace.DiffAmPm = diffAmPm;

                    // This block and the start block below are built from the trace alone. Unlike
                    // smoothing, group delay and conversion, they get no action class, only the
                    // channel components.
                    GetDataBeforeMemMath getData = new GetDataBeforeMemMath(trace);
                    getData.ChannelComponents = appObj;
                    trace.DataBeforeTraceMathBlock = getData;
                    
                    // Create and assign the StartTracePostProcessingBlock
                    StartTracePostProcessingBlock stppb = new StartTracePostProcessingBlock(trace);
                    stppb.ChannelComponents = appObj;
                    trace.TracePostProcessingStartBlock = stppb;

                    // creating the Tracemath block
                    TraceMathOperation tMath = new TraceMathOperation(trace);

                    tMath.ChannelComponents = appObj;
                    // The math block is given the trace's own MemoryInOutBuf, so memory math for a
                    // trace works on that trace's buffer and not on another trace's.
                    tMath.MemoryInOutBuf = trace.MemoryInOutBuf;  
                    trace.MathOperation = tMath;
                    // the trace's equation starts as the trace itself (a recall sets it from the clone's)
                    trace.EquationEditorParser = new EquationEditorParser(trace.TraceNum.ToString(), trace.TraceNum, chanNum);

                    // creating the Conversion block
                    TraceConversion convCompens = new TraceConversion(
                        trace.TraceNum, actionClass, trace);
                    convCompens.ChannelComponents = appObj;
                    trace.TraceConversion = convCompens;

                    // creating GainCompression block
                    GainCompression gainCompression = new GainCompression(trace,chanNum,actionClass);
                    gainCompression.ChannelComponents = appObj;
                    trace.GainCompression = gainCompression;
                    
                    // creating MFGC block
                    MFGC MFGC = new MFGC(actionClass, trace);
                    MFGC.ChannelComponents = appObj;
                    trace.MFGC = MFGC;
                                       
                    // creating the TimeDomain Block
                    PostProcessing.TimeDomain tDomain = new PostProcessing.TimeDomain(trace);
                    // The gate and range objects receive the time domain block in their
                    // constructors and are later assigned back to it, so each one and its owning
                    // block point to each other.
                    tDomain.ChannelComponents = appObj;

                    // creating the TimeDomainGate object that belongs to the TimeDomain object
                    PostProcessing.TimeDomainGate tDomGate =
                        new TimeDomainGate(tDomain as IITimeDomain);

                    // The gate's four validators share the spec -999.999 to 999.999 with no action
                    // flag. The range validators below use the same limits but add UpdateTimeList.
                    tDomGate.StartValidator = new Validation.RangeValidator<double>(
                        new Validation.ValidationSpec<double>(-999.999, 999.999));
                    tDomGate.StopValidator = new Validation.RangeValidator<double>(
                        new Validation.ValidationSpec<double>(-999.999, 999.999));
                    tDomGate.CenterValidator = new Validation.RangeValidator<double>(
                         new Validation.ValidationSpec<double>(-999.999, 999.999));
                    tDomGate.SpanValidator = new Validation.RangeValidator<double>(
                         new Validation.ValidationSpec<double>(-999.999, 999.999));
                    // The third and fourth defaults equal the midpoint and the difference of the
                    // first two: (1e-09 + 2e-09) / 2 = 1.5e-09 and 2e-09 - 1e-09 = 1e-09. All four
                    // lie well inside the ±999.999 limits set just above.
                    tDomGate.InitDefaultVal(
                        1e-09, 
                        2e-09,
                        1.5e-09,
                        1e-09);

                    // creating the TimeDomainRange object that belongs to the TimeDomain object
                    PostProcessing.TimeDomainRange tDomRange =
                        new TimeDomainRange(tDomain as IITimeDomain);

                    // Only the range validators carry ActionBitField.Flag.UpdateTimeList, so a
                    // range setting is tied to that action and a gate setting is not.
                    tDomRange.StartValidator = new Validation.RangeValidator<double>(
                        new Validation.ValidationSpec<double>(-999.999, 999.999, ActionBitField.Flag.UpdateTimeList));
                    tDomRange.StopValidator = new Validation.RangeValidator<double>(
                        new Validation.ValidationSpec<double>(-999.999, 999.999, ActionBitField.Flag.UpdateTimeList));
                    tDomRange.CenterValidator = new Validation.RangeValidator<double>(
                        new Validation.ValidationSpec<double>(-999.999, 999.999, ActionBitField.Flag.UpdateTimeList));
                    tDomRange.SpanValidator = new Validation.RangeValidator<double>(
                        new Validation.ValidationSpec<double>(-999.999, 999.999, ActionBitField.Flag.UpdateTimeList));

                    // The same relation holds here: (-1e-09 + 4e-09) / 2 = 1.5e-09 and 4e-09 -
                    // (-1e-09) = 5e-09. The range therefore starts before zero and is wider than
                    // the gate default.
                    tDomRange.InitDefaultVal(
                        -1e-09,
                        4e-09,
                        1.5e-09,
                        5e-09);

                    // assigning the TimeDomainGate and TimeDomainRange object to the
                    // TimeDomain block
                    tDomain.GateSetup = tDomGate;
                    // The trace is given the time domain block only after the gate and range are
                    // attached, so it never holds a block without them.
                    tDomain.RangeSetup = tDomRange;
                    // assigning it to the trace object
                    trace.TimeDomain = tDomain;
                    
                    // creating the GraphTypeConversion block
                    GraphTypeConversion gTypeConv = new GraphTypeConversion(trace);

                    gTypeConv.ChannelComponents = appObj;                    
                    trace.GraphTypeConversion = gTypeConv;
                    
                    //creating the LimitController
                    LimitController limitCont = CreateLimitController(trace, appObj);
                    trace.LimitController = limitCont;

                    #endregion
                  
                    #region Creating Scaling

                    Scaling scaling = new Scaling(trace, sysCntrl.ValleNor);

                    Dictionary<MTEnum.GraphTypeEnum, IScaleFactor> scaleFactor =
                        new Dictionary<MTEnum.GraphTypeEnum, IScaleFactor>();

                    // The loop visits every integer value from Default up to, but not including,
                    // the MaxNumOfEnums sentinel, so each key is added exactly once. Every graph
                    // type that the indexer lookups after the loop name must fall in this range,
                    // or those lookups throw KeyNotFoundException.
                    for (MTEnum.GraphTypeEnum i = MTEnum.GraphTypeEnum.Default;
                        i < MTEnum.GraphTypeEnum.MaxNumOfEnums; i++)
                    {
                        ScaleFactor newSF = new ScaleFactor(i);
                           
                        // The first switch sets the upper and lower resolution limits for each
                        // graph type. Smith and Polar share Default's limits of 0.001 to 1000 and
                        // 1E-05 to 1000. The linear polar types go down to 2E-09.
                        switch (i)
                        {
                            case MTEnum.GraphTypeEnum.Default:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(0.001f, 1000f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-05f, 1000f));
                                break;

                            case MTEnum.GraphTypeEnum.LinMagAndPhase:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(0.001f, 1000f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(0.01f, 1E+06f));
                                break;

                            case MTEnum.GraphTypeEnum.Phase:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(0.01f, 1E+06f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(0.01f, 1E+06f));
                                break;

                            // Log magnitude allows an upper resolution as small as 1E-05. The
                            // lower resolution spec of 0.01 to 1E+06 takes the 45 set after the
                            // loop.
                            case MTEnum.GraphTypeEnum.LogMagAndPhase:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-05f, 1E+06f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(0.01f, 1E+06f));
                                break;

                            case MTEnum.GraphTypeEnum.LinearPolar:
                            case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(2E-09f, 1E+06f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(2E-09f, 1E+06f));
                                break;

                            case MTEnum.GraphTypeEnum.Smith:
                            case MTEnum.GraphTypeEnum.Polar:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(0.001f, 1000f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-05f, 1000f));
                                break;

                            // Group delay, inductance and capacitance have the widest ranges, down
                            // to 1E-13 or 1E-15 and up to 1E+09, because their defaults after the
                            // loop are in the 1E-06 to 1E-12 range.
                            case MTEnum.GraphTypeEnum.GroupDelay:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-13f, 1E+09f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-13f, 1E+09f));
                                break;

                            case MTEnum.GraphTypeEnum.Inductance:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-15f, 1E+09f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-15f, 1E+09f));
                                break;

                            case MTEnum.GraphTypeEnum.Capacitance:
                                newSF.ResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-15f, 1E+09f));
                                newSF.LowerResolutionValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-15f, 1E+09f));
                                break;

                            // Every type not listed, such as Real, Imag and RealAndImag, falls
                            // here with 1E-05 to 1E+06 for both resolutions. Their default of 1
                            // set after the loop lies inside that range.
                            default:
                               
                                newSF.ResolutionValidator =
                                   new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-05f, 1E+06f));
                                newSF.LowerResolutionValidator =
                                   new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(1E-05f, 1E+06f));
                                break;
                        }
                        // Only the linear polar graphs get a positive reference range starting at
                        // 1E-08; every other type allows -999.99 to 999.99. The default reference
                        // value of 5 set below lies inside the linear polar range.
                        switch (i)
                        {
                            case MTEnum.GraphTypeEnum.LinearPolar:
                            case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                                newSF.RefValueValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(
                                    1E-08f, 
                                    999.99f));
                                break;
                            default:
                                newSF.RefValueValidator =
                                    new Validation.RangeValidator<float>(
                                    new Validation.ValidationSpec<float>(
                                    -999.99f, 999.99f));
                                break;
                        }
                                            
                        // The reference line limits of 0 to 30 and the lower reference value
                        // limits of -999.99 to 999.99 are the same for every graph type. This
                        // includes the linear polar types, whose upper reference value is
                        // restricted to positive values.
                        newSF.RefLineValidator =
                            new Validation.RangeValidator<int>(
                            new Validation.ValidationSpec< int>(0,30));
                        newSF.LowerRefLineValidator =
                            new Validation.RangeValidator<int>(
                            new Validation.ValidationSpec< int>(0,30));

                        newSF.LowerRefValueValidator =
                            new Validation.RangeValidator<float>(
                            new Validation.ValidationSpec<float>(
                            -999.99f, 999.99f));
                        
                        // Dictionary.Add throws on a duplicate key. Each loop value is distinct,
                        // so it cannot throw here.
                        scaleFactor.Add(i, newSF);
                    }
                    
                    // These defaults are set after the validators are in place. Each chosen value
                    // lies inside its type's own limits; for example phase allows 0.01 to 1E+06,
                    // which includes 45.
                    scaleFactor[MTEnum.GraphTypeEnum.Phase].Resolution = 45f;
                    scaleFactor[MTEnum.GraphTypeEnum.Phase].LowerResolution = 45f;

                    // Only the lower resolution changes for the two magnitude-and-phase types. For
                    // LinMagAndPhase, 45 lies inside that type's lower spec of 0.01 to 1E+06,
                    // while its upper resolution keeps the value given by ScaleFactor.
                    scaleFactor[MTEnum.GraphTypeEnum.LogMagAndPhase].LowerResolution = 45f;
                    scaleFactor[MTEnum.GraphTypeEnum.LinMagAndPhase].LowerResolution = 45f;
                        
                    // Real, Imag and RealAndImag were all given the default-case limits of 1E-05
                    // to 1E+06, so a resolution of 1 is accepted for each.
                    scaleFactor[MTEnum.GraphTypeEnum.Real].Resolution = 1;
                    scaleFactor[MTEnum.GraphTypeEnum.Imag].Resolution = 1;
                    scaleFactor[MTEnum.GraphTypeEnum.Real].LowerResolution = 1;
                    scaleFactor[MTEnum.GraphTypeEnum.Imag].LowerResolution = 1;

                    scaleFactor[MTEnum.GraphTypeEnum.RealAndImag].Resolution = 1;
                    scaleFactor[MTEnum.GraphTypeEnum.RealAndImag].LowerResolution = 1;

                    scaleFactor[MTEnum.GraphTypeEnum.LinearPolar].ReferenceValue = 5f;
                    scaleFactor[MTEnum.GraphTypeEnum.LinearPolarRealImag].ReferenceValue = 5f;

                    // Group delay, inductance and capacitance defaults sit at 1E-06, 1E-09
                    // and 1E-12, each above that type's lower limit of 1E-13 or 1E-15.
                    scaleFactor[MTEnum.GraphTypeEnum.GroupDelay].Resolution = 1E-06f;
                    scaleFactor[MTEnum.GraphTypeEnum.GroupDelay].LowerResolution = 1E-06f;
                    scaleFactor[MTEnum.GraphTypeEnum.Inductance].Resolution = 1E-09f;
                    scaleFactor[MTEnum.GraphTypeEnum.Inductance].LowerResolution = 1E-09f;                   
                    scaleFactor[MTEnum.GraphTypeEnum.Capacitance].Resolution = 1E-12f;
                    scaleFactor[MTEnum.GraphTypeEnum.Capacitance].LowerResolution = 1E-12f;
                    
                    // The dictionary is handed over only after all validators and defaults are
                    // set, so Scaling never sees a partly filled table.
                    scaling.ScaleFactors = scaleFactor;
                    // The phase offset may range over one full turn in either direction, -360 to
                    // 360. A value of 400 falls outside this spec.
                    scaling.PhaseOffsetValidator =
                        new Validation.RangeValidator<float>(
                        new Validation.ValidationSpec<float>(-360f,
                        360f));

                    scaling.ActionClass = actionClass;
                    trace.Scaling = scaling;
                    #endregion

                    #region Creating TraceResponseCollection

                    // A new response collection is made for each trace. The S-parameter objects
                    // put into it are the shared instances built before the loop.
                    TraceResponseCollection respColl = new TraceResponseCollection();

                    // creating UserDefined Response
                    UserDefined userDefined = new UserDefined(chanNum, appObj);
                    userDefined.ActionClass = actionClass;
                    // Unlike the S-parameters, which read the application's shared tables, each
                    // user-defined, external and optical response gets its own new RatioData
                    // buffer, created for each trace with the same size argument and the model
                    // value.
                    userDefined.DataInterface = new RatioData(201, sysCntrl.ValleNor);

                    // creating External Response: DC1 or TO1
                    ExternalAnalogIn DCvIn1 = new ExternalAnalogIn(chanNum,
                        MTEnum.ParamDefEnum.DC1, MTEnum.ResponseEnum.DC1,
                        "DC1") { ChannelComponents = appObj };
                    // DC1 and DC2 each feed two responses in every trace: the external analog
                    // response here and a mean optical power response below, each with its own
                    // buffer.
                    DCvIn1.ActionClass = actionClass;
                    DCvIn1.DataInterface = new RatioData(201, sysCntrl.ValleNor) ;

                    // creating External Response: DC2 or TO2
                    ExternalAnalogIn DCvIn2 = new ExternalAnalogIn(chanNum,
                        MTEnum.ParamDefEnum.DC2, MTEnum.ResponseEnum.DC2,
                        "DC2") { ChannelComponents = appObj };
                    DCvIn2.ActionClass = actionClass;
                    DCvIn2.DataInterface = new RatioData(201, sysCntrl.ValleNor);

                    // The mean optical power responses read the DC inputs as optical power.
                    MeanOpticalPowerResponse optPwr1 = new MeanOpticalPowerResponse(chanNum,
                        MTEnum.ParamDefEnum.DC1, MTEnum.ResponseEnum.MeanOpticalPower1, "OPWR1", 0.65f) { ChannelComponents = appObj };
                    // Both optical power responses are built with the same constant argument and
                    // differ only in their DC input, response key and label.
                    optPwr1.ActionClass = actionClass;
                    optPwr1.DataInterface = new RatioData(201, sysCntrl.ValleNor);
                    MeanOpticalPowerResponse optPwr2 = new MeanOpticalPowerResponse(chanNum,
                        MTEnum.ParamDefEnum.DC2, MTEnum.ResponseEnum.MeanOpticalPower2, "OPWR2", 0.65f) { ChannelComponents = appObj };
                    optPwr2.ActionClass = actionClass;
                    optPwr2.DataInterface = new RatioData(201, sysCntrl.ValleNor);

                    // Creating Mixed Mode Response
                    MixedModeResponse mixedModeRes = new MixedModeResponse(chanNum, trace) { ChannelComponents = appObj };
                    // The mixed mode response is built from the trace itself and gets no
                    // DataInterface here, unlike the other per-trace responses.
                    mixedModeRes.ActionClass = actionClass;

                    // Assigning all the responses to the respColl
                    respColl.Responses.Add(MTEnum.ResponseEnum.S11, resp1);
                    if (m_ValleNor != MTEnum.ValleNor.Hamilton)
                    {
                        respColl.Responses.Add(MTEnum.ResponseEnum.S12, resp5);
                        respColl.Responses.Add(MTEnum.ResponseEnum.S21, resp6);
                        respColl.Responses.Add(MTEnum.ResponseEnum.S22, resp7);
                    }
                    respColl.Responses.Add(MTEnum.ResponseEnum.UserDefine, userDefined);
                    respColl.Responses.Add(MTEnum.ResponseEnum.ExternalAnalog1, DCvIn1);
                    respColl.Responses.Add(MTEnum.ResponseEnum.ExternalAnalog2, DCvIn2);
                    respColl.Responses.Add(MTEnum.ResponseEnum.MeanOpticalPower1, optPwr1);
                    respColl.Responses.Add(MTEnum.ResponseEnum.MeanOpticalPower2, optPwr2);
                    respColl.Responses.Add(MTEnum.ResponseEnum.MixedMode, mixedModeRes);

                    trace.ResponseCollection = respColl;
                    // S11 is the only S-parameter key added for every model, so it is the one
                    // default that is always present in the collection just assigned. The
                    // collection must be assigned before this call.
                    trace.SetResponse(MTEnum.ResponseEnum.S11);
                    #endregion

                    // Creating collection of marker for each trace
                    trace.MarkerCollection = new MarkerCollection(trace, chanNum, MTEnum.MarkerEnum.MarkerTabKey,
                        (IIChanMarker)((IMarkerTable)sysCntrl.MarkerController)[chanNum]);  
                    ((ChanMarker)((IMarkerTable)sysCntrl.MarkerController)[chanNum]).MrkList.Add(trace.TraceNum, trace.MarkerCollection);
                    
                    // Creating the TraceController for each trace object
                    trace.TracePostProcessingController = CreateTraceController(
                    chanNum, app, trace, sysCntrl);

                }                
                // The collection is returned only after every trace has finished the loop. By then
                // each trace has its markers registered with the channel's marker table under its
                // trace number, and its trace controller created last, once all its blocks are
                // attached.
                return trColl;
            }
            catch (Exception ex)
            {
                // Every failure is logged with the context "CreateTrTraces" before it propagates.
                // This includes the NullReferenceException raised for an unsupported model.
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateTrTraces", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so the
                // caller sees where the build actually failed.
                throw;
            }
        }
    }
}
