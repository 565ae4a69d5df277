/*
 * Builds the per-channel trace collection for the Vesuvius models and then builds each trace's
 * post-processing chain. CreateTrTracesForVesuvius reads the m_ValleNor field to decide how many
 * traces are created, which S-parameter responses exist and which optional blocks each trace gets.
 * It then fills in validators, scale factors, responses, markers and a post-processing controller
 * for each trace. CreateTraceController must run last for a trace, because it reads the blocks
 * already stored on that trace and links them, in a fixed order per model and application, into a
 * singly linked list. Both methods log any exception and rethrow it unchanged.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using static AC_MiddleTier.Impl.Memory;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
   public partial class ObjectFactory : IObjectFactory
   {
      /// <summary>
      /// Creates a trace collection with the associated traces
      /// </summary>
      internal virtual TraceCollection CreateTrTracesForVesuvius(MTEnum.ChannelEnum chanNum,
         MTEnum.ApplicationEnum app, IIApplicationAccessPoint appObj, IIActionClass actionClass)
      {
         // The whole build sits in one try block, so a failure at any step is logged with this
         // method's name before it reaches the caller.
         try
         {
            // The system control supplies the model value given to each collection, and later the
            // channel's marker table.
            ISystemControl sys = appObj.SysControl;


            // Create trace collection
            TraceCollection trColllection = null;
            
            // Capacity depends on the model: 6800B, 6700B and 2020_FSH get 16 trace slots, while
            // 3030_FSH3 gets 4. Every later step runs once for each trace in the collection, so
            // this number sets how many traces receive their own blocks below.
            if (m_ValleNor == MTEnum.ValleNor.Vesuvius_6800B || m_ValleNor == MTEnum.ValleNor.Vesuvius_6700B)
            {
               // Per channel, there can be a maximum of 16 traces.
               trColllection = new TraceCollection(16, sys.ValleNor);
            }
            else if (m_ValleNor == MTEnum.ValleNor.Vesuvius_2020_FSH)
            {
               // Per channel, there can be a maximum of 16 traces.
               trColllection = new TraceCollection(16, sys.ValleNor);
            }
            else if (m_ValleNor == MTEnum.ValleNor.Vesuvius_3030_FSH3)
            {
               // Per channel, there can be a maximum of 4 traces.
               trColllection = new TraceCollection(4, sys.ValleNor);
            }
            // Set default values
            trColllection.ChanNum = chanNum;
            // Channel and application are stamped on the collection before the traces are wired,
            // so the collection carries them from the start.
            trColllection.AppName = app;

            // One S-parameter data collection per application object supplies the raw, corrected
            // and post-processed tables that the SParameter responses below are bound to.
            ISparamDataCollection sdata = appObj.SparamData;

            // Create SParameters
            SParameter sp11_v = new SParameter(chanNum,
               MTEnum.ParamDefEnum.A,
               MTEnum.ParamDefEnum.One,
               MTEnum.PortNumberEnum.Port1,
               MTEnum.ResponseEnum.S11,
               "S11", appObj);

            // The S11 response shares the caller's action class with every block created below.
            sp11_v.ActionClass = actionClass;
            // Each response is bound to three tables: raw data from the Posted table, corrected
            // data from the UCPosted table and post-processed data from the Data table, all keyed
            // by the same S-parameter.
            sp11_v.RawDataInterface = sdata[MTEnum.SparamTableEnum.PostedS11];
            sp11_v.CorrectedDataInterface = sdata[MTEnum.SparamTableEnum.UCPostedS11];
            sp11_v.PostProcessDataInterface = sdata[MTEnum.SparamTableEnum.DataS11];



            // S21 uses the same parameter definition as S11 except B in place of A, and it reads
            // from port 1.
            SParameter sp21_v = new SParameter(chanNum,
               MTEnum.ParamDefEnum.B,
               MTEnum.ParamDefEnum.One,
               MTEnum.PortNumberEnum.Port1,
               MTEnum.ResponseEnum.S21,
               "S21", appObj);

            // The S21 response is bound in the same way as S11, to its own Posted, UCPosted and
            // Data tables.
            sp21_v.ActionClass = actionClass;
            sp21_v.RawDataInterface = sdata[MTEnum.SparamTableEnum.PostedS21];
            sp21_v.CorrectedDataInterface = sdata[MTEnum.SparamTableEnum.UCPostedS21];
            sp21_v.PostProcessDataInterface = sdata[MTEnum.SparamTableEnum.DataS21];

            // Both start as null so that models without a second port simply leave them out; they
            // are only added to a response collection in the branch guarded by the same model
            // test.
            SParameter sp12_v = null;
            SParameter sp22_v = null;
            // S12 and S22 exist only on the 6800B and 3030_FSH3. For the other models both stay null.
            if (m_ValleNor == MTEnum.ValleNor.Vesuvius_6800B || m_ValleNor == MTEnum.ValleNor.Vesuvius_3030_FSH3)
            {
               // S12 reads from port 2 with parameter definitions A and Two.
               sp12_v = new SParameter(chanNum,
                 MTEnum.ParamDefEnum.A,
                 MTEnum.ParamDefEnum.Two,
                 MTEnum.PortNumberEnum.Port2,
                 MTEnum.ResponseEnum.S12,
                 "S12", appObj);

               // Unlike S11 and S21, the port-2 responses have their channel components set here.
               sp12_v.ChannelComponents = appObj;
               sp12_v.ActionClass = actionClass;
               sp12_v.RawDataInterface = sdata[MTEnum.SparamTableEnum.PostedS12];
               sp12_v.CorrectedDataInterface = sdata[MTEnum.SparamTableEnum.UCPostedS12];
               sp12_v.PostProcessDataInterface = sdata[MTEnum.SparamTableEnum.DataS12];



               // S22 reads from port 2 with parameter definitions B and Two.
               sp22_v = new SParameter(chanNum,
                  MTEnum.ParamDefEnum.B,
                  MTEnum.ParamDefEnum.Two,
                  MTEnum.PortNumberEnum.Port2,
                  MTEnum.ResponseEnum.S22,
                  "S22", appObj);

               // S22 gets the same channel components, action class and three data tables as S12,
               // using the S22 tables.
               sp22_v.ChannelComponents = appObj;
               sp22_v.ActionClass = actionClass;
               sp22_v.RawDataInterface = sdata[MTEnum.SparamTableEnum.PostedS22];
               sp22_v.CorrectedDataInterface = sdata[MTEnum.SparamTableEnum.UCPostedS22];
               sp22_v.PostProcessDataInterface = sdata[MTEnum.SparamTableEnum.DataS22];
            }


            //Assign each Trace components.
            foreach (Trace tr in trColllection)
            {
               // Each trace gets the same action class that the S-parameters use, so all of a
               // channel's blocks share one action class.
               tr.ActionClass = actionClass;



               // Smoothing is tied to this trace, so every trace gets its own smoothing object.
               Smoothing s = new Smoothing(actionClass, tr);

               // Channel components are set on each block right after it is built, before the
               // block is stored on the trace.
               s.ChannelComponents = appObj;
               //validate smoothing parameter min and max value
               s.PercentageValidator = new RangeValidator<float>(new ValidationSpec<float>
                                                                       (0f,
                                                                       100f));
               // Smoothing percentages are accepted only in the range 0 to 100.
               tr.Smoothing = s;


               // The group delay block gets its own percentage validator with a narrower range, 0
               // to 20, than smoothing's 0 to 100.
               GroupDelay Gd = new GroupDelay(actionClass, tr);
               Gd.ChannelComponents = appObj;
               //validate groupdelay parameter min and max value
               Gd.PercentageValidator = new RangeValidator<float>(new ValidationSpec<float>
                                                                       (0f,
                                                                       20f));
               // The group delay block is stored on the trace, where CreateTraceController later
               // reads it to build the processing chain.
               tr.GroupDelay = Gd;

               // This block captures the trace data just before trace math; CreateTraceController
               // places it directly before the trace math block.
               GetDataBeforeMemMath mcb = new GetDataBeforeMemMath(tr);
               mcb.ChannelComponents = appObj;
               // Stored as DataBeforeTraceMathBlock so the controller can find it by that
               // property.
               tr.DataBeforeTraceMathBlock = mcb;

               //This block is responsible for copying all post processing corrected data from UC to users data.
               StartTracePostProcessingBlock b = new StartTracePostProcessingBlock(tr);
               // The start block is the first entry in every S-application processing chain built
               // by CreateTraceController.
               b.ChannelComponents = appObj;
               tr.TracePostProcessingStartBlock = b;


               // The math operation is built for this trace and linked to the trace's memory
               // buffer on the next lines.
               TraceMathOperation tm = new TraceMathOperation(tr);
               tm.ChannelComponents = appObj;

               // The math operation is given the trace's own memory buffer, so math results and
               // memory data stay with this trace.
               tm.MemoryInOutBuf = tr.MemoryInOutBuf;
               tr.MathOperation = tm;

               // Trace conversion, gain compression and MFGC are created only for the 6800B. On
               // other models these trace properties are not assigned here.
               if (m_ValleNor == MTEnum.ValleNor.Vesuvius_6800B)
               {
                  // Trace conversion is the only block here that is built with the trace number as
                  // well as the trace.
                  TraceConversion trc = new TraceConversion(tr.TraceNum, actionClass, tr);
                  trc.ChannelComponents = appObj;
                  tr.TraceConversion = trc;


                  // Gain compression is built with the channel number as well as the trace.
                  GainCompression gc = new GainCompression(tr, chanNum, actionClass);
                  gc.ChannelComponents = appObj;
                  tr.GainCompression = gc;


                  // The MFGC block is stored on the trace together with the other two 6800B-only
                  // blocks.
                  MFGC mf = new MFGC(actionClass, tr);
                  mf.ChannelComponents = appObj;
                  tr.MFGC = mf;
               }

               // Time domain is built for every model except 6700B and 2020_FSH. Among the four
               // models handled here, that means 6800B and 3030_FSH3.
               if (m_ValleNor != MTEnum.ValleNor.Vesuvius_6700B &&
                  m_ValleNor != MTEnum.ValleNor.Vesuvius_2020_FSH)
               {
                  // The gate and range objects below are both tied to this time domain object.
                  TimeDomain td = new TimeDomain(tr);
                  td.ChannelComponents = appObj;

                  // All four gate fields (start, stop, center and span) accept values from
                  // -999.999 to 999.999.
                  TimeDomainGate gate = new TimeDomainGate(td);
                  gate.StartValidator = new RangeValidator<double>(
                                                new ValidationSpec<double>(-999.999,
                                                                           999.999));
                  gate.StopValidator = new RangeValidator<double>(
                                                new ValidationSpec<double>(-999.999,
                                                                           999.999));
                  gate.CenterValidator = new RangeValidator<double>(
                                                  new ValidationSpec<double>(-999.999,
                                                                             999.999));
                  gate.SpanValidator = new RangeValidator<double>(
                                                 new ValidationSpec<double>(-999.999,
                                                                            999.999));
                  // The four defaults agree with each other: (1e-9 + 2e-9) / 2 = 1.5e-9 and 2e-9 -
                  // 1e-9 = 1e-9.
                  gate.InitDefaultVal(1e-9,
                                       2e-9,
                                       1.5e-9,
                                       1e-9);
                  // The range validators have the same limits as the gate's, but each also carries
                  // the UpdateTimeList action flag, which the gate validators do not.
                  TimeDomainRange range = new TimeDomainRange(td);
                  range.StartValidator = new RangeValidator<double>(
                                                new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(
                                                   -999.999,
                                                   999.999,
                                                   ActionBitField.Flag.UpdateTimeList));
                  range.StopValidator = new RangeValidator<double>(
                                                new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(
                                                   -999.999,
                                                   999.999,
                                                   ActionBitField.Flag.UpdateTimeList));
                  range.CenterValidator = new RangeValidator<double>(
                                                   new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(
                                                      -999.999,
                                                      999.999,
                                                      ActionBitField.Flag.UpdateTimeList));
                  range.SpanValidator = new RangeValidator<double>(
                                                 new AC_MiddleTier.Impl.Validation.ValidationSpec<double>(
                                                   -999.999,
                                                   999.999,
                                                   ActionBitField.Flag.UpdateTimeList));
                  // These defaults agree in the same way: (-1e-9 + 4e-9) / 2 = 1.5e-9 and 4e-9 -
                  // (-1e-9) = 5e-9.
                  range.InitDefaultVal(-1e-9,
                                       4e-9,
                                       1.5e-9,
                                       5e-9);
                  // Gate and range are attached to the time domain before it is stored on the
                  // trace, so the trace never holds a time domain without them.
                  td.GateSetup = gate;
                  td.RangeSetup = range;
                  tr.TimeDomain = td;
               }

               // Graph type conversion is created for every model; CreateTraceController puts it
               // last in each chain it builds.
               GraphTypeConversion gtc = new GraphTypeConversion(tr);
               gtc.ChannelComponents = appObj;
               tr.GraphTypeConversion = gtc;


               // Limit handling is built by a separate factory method that gets the trace and the
               // application object.
               LimitController lc = CreateLimitController(tr, appObj);
               tr.LimitController = lc;


               //Scale and ScaleFactor

               Scaling s1 = new Scaling(tr, m_ValleNor);
               // Each trace builds its own scale-factor table, so changing one trace's scale does
               // not touch another trace's.
               Dictionary<MTEnum.GraphTypeEnum, IScaleFactor> sfs =
                  new Dictionary<MTEnum.GraphTypeEnum, IScaleFactor>();
               // The enum is stepped by adding 1, so every integer value from LogMagnitude up to,
               // but not including, Count gets a ScaleFactor entry. This depends on the graph
               // types lying in that contiguous range.
               for (MTEnum.GraphTypeEnum gtenum = MTEnum.GraphTypeEnum.LogMagnitude; gtenum < MTEnum.GraphTypeEnum.Count; gtenum = gtenum + 1)
               {
                  // Each ScaleFactor is created for its graph type; its validators are chosen by
                  // the switches below.
                  ScaleFactor sf = new ScaleFactor(gtenum);

                  // Chooses the upper and lower resolution limits by graph type. Types not named
                  // here, such as LinearMagnitude, fall to the default limits of 1e-5 to 1e6.
                  switch (gtenum)
                  {
                     // For LogMagnitude, resolution may be 0.001 to 1000 and lower resolution 1e-5
                     // to 1000.
                     case MTEnum.GraphTypeEnum.LogMagnitude:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(0.001f,
                                                                                                   1000f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-5f,
                                                                                                    1000f));
                        break;
                     // For PhaseUnwrapped, the lower resolution allows much larger values (up to
                     // 1e6) than the upper resolution (up to 1000).
                     case MTEnum.GraphTypeEnum.PhaseUnwrapped:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(0.001f,
                                                                                                   1000f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(0.01f,
                                                                                                    1e6f));
                        break;
                     case MTEnum.GraphTypeEnum.Phase:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(0.01f,
                                                                                                   1e6f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(0.01f,
                                                                                                    1e6f));
                        break;
                     case MTEnum.GraphTypeEnum.UnconstPhase:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-5f,
                                                                                                   1e6f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(0.01f,
                                                                                                    1e6f));
                        break;
                     // Both reflection magnitude types share the same limits, with a very small
                     // minimum of 2e-9.
                     case MTEnum.GraphTypeEnum.ReflectionMagnitude:
                     case MTEnum.GraphTypeEnum.UnConstReflectionMagE:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(2e-9f,
                                                                                                   1e6f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(2e-9f,
                                                                                                    1e6f));
                        break;
                     // These two types reuse exactly the LogMagnitude limits.
                     case MTEnum.GraphTypeEnum.LogMagnitudeViewMeasurements:
                     case MTEnum.GraphTypeEnum.UnconstLogMagE:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(0.001f,
                                                                                                 1000f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-5f,
                                                                                                    1000f));
                        break;
                     // Group delay allows resolutions from 1e-13 up to 1e9.
                     case MTEnum.GraphTypeEnum.GroupDelay:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-13f,
                                                                                                   1e9f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-13f,
                                                                                                   1e9f));
                        break;
                     // Delay time and distance to fault share limits of 1e-15 to 1e9, the smallest
                     // minimum in this switch.
                     case MTEnum.GraphTypeEnum.DelayTime:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-15f,
                                                                                                   1e9f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-15f,
                                                                                                   1e9f));
                        break;
                     case MTEnum.GraphTypeEnum.DistanceToFault:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-15f,
                                                                                                   1e9f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-15f,
                                                                                                   1e9f));
                        break;
                     // The default covers every graph type not named above, with limits of 1e-5 to
                     // 1e6.
                     default:
                        sf.ResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-5f,
                                                                                                   1e6f));
                        sf.LowerResolutionValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-5f,
                                                                                                   1e6f));
                        break;
                  }

                  // The reference value must be positive, at least 1e-8, for the two reflection
                  // magnitude types. All other types allow -999.99 to 999.99.
                  switch (gtenum)
                  {
                     case MTEnum.GraphTypeEnum.ReflectionMagnitude:
                     case MTEnum.GraphTypeEnum.UnConstReflectionMagE:
                        sf.RefValueValidator = new RangeValidator<float>(new ValidationSpec<float>(1e-8f,
                                                                                                  999.99f));
                        break;
                     default:
                        sf.RefValueValidator = new RangeValidator<float>(new ValidationSpec<float>(-999.99f,
                                                                                                 999.99f));

                        break;
                  }
                  // Reference line positions, upper and lower, are integers from 0 to 30 for every
                  // graph type, and the lower reference value uses the general ±999.99 range.
                  sf.RefLineValidator = new RangeValidator<int>(new ValidationSpec<int>(0,
                                                                                       30));
                  sf.LowerRefLineValidator = new RangeValidator<int>(new ValidationSpec<int>(0,
                                                                                            30));
                  sf.LowerRefValueValidator = new RangeValidator<float>(new ValidationSpec<float>(-999.99f,
                                                                                                   999.99f));

                  // Each graph type is visited once, so Add never meets a duplicate key.
                  sfs.Add(gtenum, sf);
               }
               // Defaults are set only after the loop, once every entry exists; indexing a graph
               // type outside the looped range would throw KeyNotFoundException. The values fit
               // the validators above: 45 lies within Phase's range of 0.01 to 1e6.
               sfs[MTEnum.GraphTypeEnum.Phase].Resolution = 45f;
               sfs[MTEnum.GraphTypeEnum.Phase].LowerResolution = 45f;
               sfs[MTEnum.GraphTypeEnum.UnconstPhase].LowerResolution = 45f;
               sfs[MTEnum.GraphTypeEnum.PhaseUnwrapped].LowerResolution = 45f;
               // The linear magnitude types fall to the default limits of 1e-5 to 1e6, so a
               // resolution of 1 is accepted.
               sfs[MTEnum.GraphTypeEnum.LinearMagnitude].Resolution = 1f;
               sfs[MTEnum.GraphTypeEnum.LinMagViewMeasurements].Resolution = 1f;
               sfs[MTEnum.GraphTypeEnum.LinearMagnitude].LowerResolution = 1f;
               sfs[MTEnum.GraphTypeEnum.LinMagViewMeasurements].LowerResolution = 1f;
               sfs[MTEnum.GraphTypeEnum.UnconstLinMagE].Resolution = 1f;
               sfs[MTEnum.GraphTypeEnum.UnconstLinMagE].LowerResolution = 1f;
               // A reference value of 5 fits the reflection range of 1e-8 to 999.99.
               sfs[MTEnum.GraphTypeEnum.ReflectionMagnitude].ReferenceValue = 5f;
               sfs[MTEnum.GraphTypeEnum.UnConstReflectionMagE].ReferenceValue = 5f;
               // These small defaults lie inside their ranges: 1e-6 within 1e-13 to 1e9, and 1e-9
               // and 1e-12 within 1e-15 to 1e9.
               sfs[MTEnum.GraphTypeEnum.GroupDelay].Resolution = 1e-6f;
               sfs[MTEnum.GraphTypeEnum.GroupDelay].LowerResolution = 1e-6f;
               sfs[MTEnum.GraphTypeEnum.DelayTime].Resolution = 1e-9f;
               sfs[MTEnum.GraphTypeEnum.DelayTime].LowerResolution = 1e-9f;
               sfs[MTEnum.GraphTypeEnum.DistanceToFault].Resolution = 1e-12f;
               sfs[MTEnum.GraphTypeEnum.DistanceToFault].LowerResolution = 1e-12f;

               // The finished table replaces the scaling object's scale factors in a single
               // assignment.
               s1.ScaleFactors = sfs;
               // The phase offset is limited to -360 to 360 for every graph type.
               s1.PhaseOffsetValidator = new RangeValidator<float>(new ValidationSpec<float>(-360f,
                                                                                              360f));
               s1.ActionClass = actionClass;

               // The scaling object is stored on the trace once its scale factors, phase offset
               // validator and action class are all set.
               tr.Scaling = s1;

               //Response Collection.
               TraceResponseCollection respc = new TraceResponseCollection();

               // The user-defined response is created anew for each trace, unlike the S-parameter
               // objects, which were built once before the loop and are added to every trace's
               // collection.
               var udef = new UserDefined(chanNum, appObj);
               udef.ActionClass = actionClass;
               // Its data interface is a RatioData created with 201 and the model value.
               udef.DataInterface = new RatioData(201, m_ValleNor);

               // The model decides which responses a trace offers: 6800B and 3030_FSH3 get all
               // four S-parameters plus UDEF and a mixed-mode Ratio, 6700B gets S11, S21 and UDEF,
               // and 2020_FSH gets S11 and UDEF.
               if (m_ValleNor == MTEnum.ValleNor.Vesuvius_6800B || m_ValleNor == MTEnum.ValleNor.Vesuvius_3030_FSH3)
               {
                  // The mixed-mode response is tied to this trace and is registered under the
                  // Ratio key.
                  var al = new MixedModeResponse(chanNum, tr) { ChannelComponents = appObj };
                  al.ActionClass = actionClass;
                  //Reflection Forward

                  respc.Responses.Add(MTEnum.ResponseEnum.S11, sp11_v);

                  // The same sp21_v instance goes into each trace's collection, so every trace of
                  // the channel shares it.
                  respc.Responses.Add(MTEnum.ResponseEnum.S21, sp21_v);

                  // S12 and S22 are non-null here, because this branch uses the same model test as
                  // the one that created them.
                  respc.Responses.Add(MTEnum.ResponseEnum.S12, sp12_v);

                  respc.Responses.Add(MTEnum.ResponseEnum.S22, sp22_v);

                  // UDEF and Ratio are the only entries that are unique to this trace.
                  respc.Responses.Add(MTEnum.ResponseEnum.UDEF, udef);
                  respc.Responses.Add(MTEnum.ResponseEnum.Ratio, al);

               }
               else if (m_ValleNor == MTEnum.ValleNor.Vesuvius_6700B)
               {
                  //Reflection Forward

                  respc.Responses.Add(MTEnum.ResponseEnum.S11, sp11_v);

                  // The 6700B has no port-2 responses, so only S11, S21 and UDEF are registered.
                  respc.Responses.Add(MTEnum.ResponseEnum.S21, sp21_v);

                  respc.Responses.Add(MTEnum.ResponseEnum.UDEF, udef);


               }
               else if (m_ValleNor == MTEnum.ValleNor.Vesuvius_2020_FSH)
               {
                  //Reflection Forward

                  respc.Responses.Add(MTEnum.ResponseEnum.S11, sp11_v);

                  // The 2020_FSH offers only S11 and the user-defined response.
                  respc.Responses.Add(MTEnum.ResponseEnum.UDEF, udef);


               }




               // The response collection must be assigned before SetResponse, which selects from
               // it.
               tr.ResponseCollection = respc;

               // S11 is added for every model, so selecting it as the starting response works for
               // each of them.
               tr.SetResponse(MTEnum.ResponseEnum.S11);

               // Each trace gets a marker collection sized to the maximum marker count and linked
               // to the channel's marker entry. That collection is then added to the channel's
               // marker list under the trace number. The post-processing controller is built last
               // because it reads the blocks stored on the trace above.
               tr.MarkerCollection = new MarkerCollection(tr, chanNum,
                                                          MTEnum.MarkerEnum.MaxMarkerCount, (IIChanMarker)((IMarkerTable)sys.MarkerController)[chanNum]);

               //Marker Collection assignment to Channel Marker List
               ((ChanMarker)((IMarkerTable)sys.MarkerController)[chanNum]).MrkList.Add(tr.TraceNum, tr.MarkerCollection);

               //Trace Post Processing Controller
               tr.TracePostProcessingController = CreateTraceController(chanNum, app, tr, sys);

            }

            // The collection is returned with every trace fully wired.
            return trColllection;
         }
         catch (Exception ex)
         {
            // The error is logged with this method's context, and then the original exception is
            // rethrown unchanged.
            MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateTrTraces",
               ex);
            // A bare throw keeps the original exception and its stack trace for the caller.
            throw;
         }
      }



      /// <summary>
      /// Create TracePost Processing Controller and assign the list of blocks to the controller.
      /// </summary>
      internal virtual PostProcessingController CreateTraceController(
         MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum app, Trace trace, AC_MiddleTierPublic.ISystemControl sysCtrl)
      {
         // Builds the ordered list of processing blocks for one trace, links each block to the
         // next and hands the list to a new controller.
         try
         {
            // The controller is created for the channel and system control.
            var ppcntl = new PostProcessingController(chanNum, sysCtrl);
            //Create list from the processing blocks.
            var al = new List<IIPostProcessingControl>();
            // The chain depends first on the application and then, for the S application, on the
            // model; the order of additions is the processing order.
            switch (app)
            {
               // For the S application, 3030_FSH3 gets seven blocks: no trace conversion, MFGC or
               // gain compression.
               case MTEnum.ApplicationEnum.S:
                  if (m_ValleNor == MTEnum.ValleNor.Vesuvius_3030_FSH3)
                  {
                     // Gain compression is not supported in SL, so it is not added to the Post Proc list
                     al.Add(trace.TracePostProcessingStartBlock);
                     // Each property is cast to the processing interface so that it can be added
                     // to the list.
                     al.Add((IIPostProcessingControl)trace.TimeDomain);
                     al.Add((IIPostProcessingControl)trace.Smoothing);
                     al.Add(trace.DataBeforeTraceMathBlock);
                     al.Add((IIPostProcessingControl)trace.TraceMath);
                     al.Add((IIPostProcessingControl)trace.GroupDelay);
                     al.Add((IIPostProcessingControl)trace.GraphTypeConversion);
                     //The graphtype should be last for the processing;control
                     //since the responses netted.
                  }
                  else if (m_ValleNor == MTEnum.ValleNor.Vesuvius_6800B ||
                           m_ValleNor == MTEnum.ValleNor.Vesuvius_6700B ||
                           m_ValleNor == MTEnum.ValleNor.Krakatoa || m_ValleNor == MTEnum.ValleNor.KittyHawk ||
                           m_ValleNor == MTEnum.ValleNor.ONEPort)
                  {
                     // These models get the full ten-block chain. Time domain, trace conversion,
                     // smoothing and MFGC run before the pre-math capture, and group delay and
                     // gain compression run after trace math.
                     al.Add(trace.TracePostProcessingStartBlock);
                     al.Add((IIPostProcessingControl)trace.TimeDomain);
                     al.Add((IIPostProcessingControl)trace.TraceConversion);
                     al.Add((IIPostProcessingControl)trace.Smoothing);
                     al.Add((IIPostProcessingControl)trace.MFGC);
                     al.Add(trace.DataBeforeTraceMathBlock);
                     al.Add((IIPostProcessingControl)trace.TraceMath);
                     al.Add((IIPostProcessingControl)trace.GroupDelay);
                     al.Add((IIPostProcessingControl)trace.GainCompression);
                     al.Add((IIPostProcessingControl)trace.GraphTypeConversion);
                  }
                  else if (m_ValleNor == MTEnum.ValleNor.Vesuvius_2020_FSH)
                  {
                     // Gain compression and GroupDelay are not added for this model
                     al.Add(trace.TracePostProcessingStartBlock);
                     // Same order as the full chain, but without group delay and gain compression.
                     al.Add((IIPostProcessingControl)trace.TimeDomain);
                     al.Add((IIPostProcessingControl)trace.TraceConversion);
                     al.Add((IIPostProcessingControl)trace.Smoothing);
                     al.Add((IIPostProcessingControl)trace.MFGC);
                     al.Add(trace.DataBeforeTraceMathBlock);
                     al.Add((IIPostProcessingControl)trace.TraceMath);
                     al.Add((IIPostProcessingControl)trace.GraphTypeConversion);
                  }
               // This break ends the S-application case for every model branch above.
               break;

               // These three applications share a four-block chain with no start block, no time
               // domain and no pre-math capture.
               case MTEnum.ApplicationEnum.NonLinear:
               case MTEnum.ApplicationEnum.Spectrum:
               case MTEnum.ApplicationEnum.VectorVoltmeter:
                  // Smoothing comes first here and graph type conversion last.
                  al.Add((IIPostProcessingControl)trace.Smoothing);
                  al.Add((IIPostProcessingControl)trace.TraceMath);
                  al.Add((IIPostProcessingControl)trace.GainCompression);
                  //The graphtype should be last for the processing;control
                  //since the responses netted.
                  al.Add((IIPostProcessingControl)trace.GraphTypeConversion);
                  break;
            }

            // The linking below works on the same list object that is later given to the
            // controller.
            List<IIPostProcessingControl> templist = al;
            //Assign list to post processing controller.
            int j = 0;
            // Each block points to the one after it. With seven blocks, for example, j runs from 0
            // to 5, linking blocks 0→1 through 5→6, and the loop leaves j at 6.
            for (j = 0; j < templist.Count-1; j++)
            {
               // The chain is linked forward only; no block holds a reference to the block before
               // it.
               templist[j].NextProcessingBlock = templist[j+1];
            }
            //Assign null at the end of the list
            templist[j].NextProcessingBlock = null;

            // The controller gets the list whose blocks are now chained, with the first entry as
            // the head.
            ppcntl.ProcessingList = al;
            return ppcntl;
         }
         catch (Exception ex)
         {
            // The error is logged with this method's name before the original exception is
            // rethrown.
            MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateTraceController",
               ex);
            throw;
         }
      }



      /// <summary>
      /// Builds the dependencies path from the machine-wide common application data folder and a
      /// fixed relative path.
      /// </summary>
      private string DependenciesFolderPath
      {
         get
         {
            // The parts are joined with a string that starts with a backslash rather than with
            // Path.Combine, and the path is rebuilt on every get.
            return System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                               "\\Rendalor Company\\AC-VNA-Shockline\\Dependencies";
         }
      }

   }
}
