#region Using Directives

using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;


using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.Validation;

#endregion Using Directives

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Represents the Middle Tier Object Factory.
    /// 
    /// $Revision:   1.189  $
    /// </summary>
    public partial class ObjectFactory : IObjectFactory 
    {
        #region IObjectFactory Members

        internal virtual ITransmissionReflection CreateTransmissionReflectionObject(
            MTEnum.ChannelEnum chanNum,
            IIActionClass actionClass,
            Dictionary<MTEnum.ChannelEnum, ChannelData> rawChannelDataCollection,
            ChannelPostProcessingCollection chPostProcessingCollection)
        {
            try
            {
                //Create Transmission Reflection object
                TransmisionReflection trSparam =
                    new TransmisionReflection(actionClass, chanNum);

                //Create app config object, update transmission reflection
                AppConfig appConfig = new AppConfig(trSparam);
                ((ApplicationActionBase)(object)actionClass).AppConfiguration = appConfig;

                // assign the TR action class into the channel components for TR application
                IIApplicationAccessPoint cComps = actionClass.ChannelComponents;
                cComps.GainRanging = trSparam.GainRanging;

                if (m_ValleNor == MTEnum.ValleNor.Vesuvius)
                {
                    // create IF BW validator and create IF BW Range Validator 
                    //   Range for GIGO and Navajo Hardware.
                    //   This is n/a for HGLite and Firefly
                    appConfig.IFBWValidator =
                      new RangeValidator<MTEnum.IFBWEnum>(
                      new ValidationSpec<MTEnum.IFBWEnum>
                      (MTEnum.IFBWEnum.WO2, MTEnum.IFBWEnum.W630,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.SendMeasConfig
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.SendGenChannelConfig
                        | ActionBitField.Flag.SendMeasurementConfig));


                    appConfig.IFBWValValidator = 
                        new IFBWNumValidator
                        (new ValidationSpec<double>
                        (10, 30000,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.SendMeasConfig
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.ResetAvgCount
                        | ActionBitField.Flag.SendGenChannelConfig
                        | ActionBitField.Flag.SendMeasurementConfig));

                    appConfig.IFBWValValidator.ValleNor = MTEnum.ValleNor.Vesuvius;

                }
                else if (m_ValleNor == MTEnum.ValleNor.Tweety)
                {
                    appConfig.IFBWValidator =
                      new RangeValidator<MTEnum.IFBWEnum>(
                      new ValidationSpec<MTEnum.IFBWEnum>
                      (MTEnum.IFBWEnum.WO10, MTEnum.IFBWEnum.W500K,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.SendGenChannelConfig
                        | ActionBitField.Flag.SendMeasurementConfig));

                    appConfig.IFBWValValidator =
                        new IFBWNumValidator
                        (new ValidationSpec<double>
                        (10, 500000,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.ResetAvgCount
                        | ActionBitField.Flag.SendGenChannelConfig
                        | ActionBitField.Flag.SendMeasurementConfig));

                    appConfig.IFBWValValidator.ValleNor = MTEnum.ValleNor.Tweety;

                }
                else if (m_ValleNor == MTEnum.ValleNor.JethroBodine)
                {
                    //   Range for Navajo-M Hardware 
                    //   This is n/a for HGLite and Firefly
                    appConfig.IFBWValidator =
                      new RangeValidator<MTEnum.IFBWEnum>(
                      new ValidationSpec<MTEnum.IFBWEnum>
                      (MTEnum.IFBWEnum.WO10, MTEnum.IFBWEnum.W2K,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.SendMeasConfig
                        | ActionBitField.Flag.SendFreqIndex
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.ReconfigureDataBuffer
                        | ActionBitField.Flag.SendGenChannelConfig));


                    appConfig.IFBWValValidator =
                        new IFBWNumValidator
                        (new ValidationSpec<double>
                        (10, 300000,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.SendMeasConfig
                        | ActionBitField.Flag.SendFreqIndex
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.ReconfigureDataBuffer
                        | ActionBitField.Flag.ResetAvgCount
                        | ActionBitField.Flag.SendGenChannelConfig));

                    appConfig.IFBWValValidator.ValleNor = MTEnum.ValleNor.JethroBodine;

                }
                else if (m_ValleNor == MTEnum.ValleNor.Thor)
                {
                    // create IF BW validator and create IF BW Range Validator 
                    //   Range for Thor Hardware.
                    appConfig.IFBWValidator =
                      new RangeValidator<MTEnum.IFBWEnum>(
                      new ValidationSpec<MTEnum.IFBWEnum>
                      (MTEnum.IFBWEnum.WO2, MTEnum.IFBWEnum.W10K,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.SendMeasConfig
                        | ActionBitField.Flag.SendFreqIndex
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.ReconfigureDataBuffer
                        | ActionBitField.Flag.SendGenChannelConfig));


                    appConfig.IFBWValValidator =
                        new IFBWNumValidator
                        (new ValidationSpec<double>
                        (10, 100000,
                        ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.SendMeasConfig
                        | ActionBitField.Flag.SendFreqIndex
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.ReconfigureDataBuffer
                        | ActionBitField.Flag.ResetAvgCount
                        | ActionBitField.Flag.SendGenChannelConfig));

                    appConfig.IFBWValValidator.ValleNor = MTEnum.ValleNor.Thor;
 
                }
                else
                {
                    // The driver families (Krakatoa, KittyHawk, ONEPort) take the IF bandwidth
                    // limits that MTEnum.IFBWEnum names for them.
                    MTEnum.IFBWEnum minIFBW = MTEnum.IFBWEnum.IFBWMinKrakatoa, maxIFBW = MTEnum.IFBWEnum.IFBWMaxKrakatoa;
                    if (m_ValleNor == MTEnum.ValleNor.KittyHawk)
                    {
                        minIFBW = MTEnum.IFBWEnum.IFBWMinKittyHawk;
                        maxIFBW = MTEnum.IFBWEnum.IFBWMaxKittyHawk;
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.ONEPort)
                    {
                        minIFBW = MTEnum.IFBWEnum.IFBWMinONEPort;
                        maxIFBW = MTEnum.IFBWEnum.IFBWMaxONEPort;
                    }
                    ActionBitField.Flag ifbwActions = ActionBitField.Flag.SendStopSweep
                        | ActionBitField.Flag.SendStartSweep
                        | ActionBitField.Flag.SendMeasConfig
                        | ActionBitField.Flag.SendFreqIndex
                        | ActionBitField.Flag.ClearDataBuffer
                        | ActionBitField.Flag.ReconfigureDataBuffer
                        | ActionBitField.Flag.ResetAvgCount
                        | ActionBitField.Flag.SendGenChannelConfig;
                    appConfig.IFBWValidator = new RangeValidator<MTEnum.IFBWEnum>(
                        new ValidationSpec<MTEnum.IFBWEnum>(minIFBW, maxIFBW, ifbwActions));
                    appConfig.IFBWValValidator = new IFBWNumValidator(new ValidationSpec<double>(
                        ActionHelper.GetIFBWHz(minIFBW), ActionHelper.GetIFBWHz(maxIFBW), ifbwActions));
                    appConfig.IFBWValValidator.ValleNor = m_ValleNor;
                }


                appConfig.IFBWValidator.ChannelObjects = cComps;
                appConfig.IFBWValValidator.ChannelObjects = cComps;

                trSparam.AppConfig = appConfig;

                // set the app config for TR to the channel components and in Setting Collection Adapter
                cComps.ApplicationConfiguration = trSparam.AppConfig;

                // create Transmission Reflection Sweep time
                CreateTRSweepObject(chanNum, trSparam, cComps);

               
                 // Create the Sweep Time object and assign it to the Application Config object
                SweepTime sweepTime = new SweepTime();
                sweepTime.ActionClass = trSparam.AppActionClass;
                sweepTime.ValleNor = m_ValleNor;
                appConfig.SweepTime = sweepTime;
                trSparam.SweepTime = sweepTime;

                // create sparam buffer object
                SparamDataCollection sparamBuffer = new SparamDataCollection(actionClass.ChannelComponents.SysControl);
                trSparam.SparamBuffer = sparamBuffer;
                cComps.SparamData = sparamBuffer;

                cComps.RecipOrthoData = new RecipOrthoCollection();

                //create traces and trace configuration objects
                TraceCollection traces = null;
                if (m_ValleNor == MTEnum.ValleNor.Vesuvius ||
                    m_ValleNor == MTEnum.ValleNor.Tweety)
                {
                    traces = CreateTrTracesForVesuvius(chanNum, MTEnum.ApplicationEnum.TransmissionReflection, cComps, trSparam.AppActionClass);
                }
                else if (m_ValleNor == MTEnum.ValleNor.JethroBodine ||
                    m_ValleNor == MTEnum.ValleNor.Thor || m_ValleNor == MTEnum.ValleNor.Krakatoa ||
                    m_ValleNor == MTEnum.ValleNor.KittyHawk || m_ValleNor == MTEnum.ValleNor.ONEPort)
                {
                    traces = CreateTrTraces(chanNum, MTEnum.ApplicationEnum.TransmissionReflection, cComps, trSparam.AppActionClass);
                }

                ///////////////////////////////////////////////////////
                if (m_ValleNor ==  MTEnum.ValleNor.Vesuvius)
                {
                    // create and set Traces validators
                    //   Range for GIGO Hardware
                   traces.NumberOfTraceValidator = new RangeValidator<int>(new ValidationSpec<int>(1, 4, ActionBitField.Flag.DSPChannelMeasTranslationConfig));
                }
                ///////////////////////////////////////////////////////

                if (m_ValleNor == MTEnum.ValleNor.Vesuvius)
                {
                    traces.ActiveTraceNumValidator = new RangeValidator<MTEnum.TraceEnum>(new ValidationSpec<MTEnum.TraceEnum>(MTEnum.TraceEnum.Trace1, MTEnum.TraceEnum.Trace3));

                    trSparam.TraceCollection = traces;

                    // set the action class to trace objects
                    traces.ActionClass = actionClass;
                    trSparam.NumberOfDisplayTrace = 4;

                }
                else if (m_ValleNor == MTEnum.ValleNor.Tweety || m_ValleNor == MTEnum.ValleNor.JethroBodine)
                {
                    ///////////////////////////////////////////////////////
                    // create and set Traces validators
                    //   Range for Navajo-M Hardware

                    traces.NumberOfTraceValidator =
                          new RangeValidator<int>(
                          new ValidationSpec<int>
                          (1, 16, ActionBitField.Flag.DSPChannelMeasTranslationConfig));
                    ///////////////////////////////////////////////////////

                    traces.ActiveTraceNumValidator = new RangeValidator<MTEnum.TraceEnum>(new ValidationSpec<MTEnum.TraceEnum>(MTEnum.TraceEnum.Trace1, MTEnum.TraceEnum.Trace15));

                    trSparam.TraceCollection = traces;

                    // set the action class to trace objects
                    traces.ActionClass = actionClass;
                    trSparam.NumberOfDisplayTrace = 16;
                }
                else if (m_ValleNor == MTEnum.ValleNor.Thor || m_ValleNor == MTEnum.ValleNor.Krakatoa ||
                    m_ValleNor == MTEnum.ValleNor.KittyHawk || m_ValleNor == MTEnum.ValleNor.ONEPort)
                {
                    ///////////////////////////////////////////////////////
                    // create and set Traces validators
                    //   Range for Thor Hardware

                    traces.NumberOfTraceValidator =
                          new RangeValidator<int>(
                          new ValidationSpec<int>
                          (1, 16, ActionBitField.Flag.DSPChannelMeasTranslationConfig));
                    ///////////////////////////////////////////////////////

                    traces.ActiveTraceNumValidator = new RangeValidator<MTEnum.TraceEnum>(new ValidationSpec<MTEnum.TraceEnum>(MTEnum.TraceEnum.Trace1, MTEnum.TraceEnum.Trace15));

                    trSparam.TraceCollection = traces;

                    // set the action class to trace objects
                    traces.ActionClass = actionClass;
                    trSparam.NumberOfDisplayTrace = 16;
                }

                // Post processing must be done last
                CreateTRPostProcessingObjects(chanNum, trSparam, cComps, rawChannelDataCollection);

                // Each trace's memory setup over the application's memories
                foreach (Trace trace in trSparam.TraceCollection)
                {
                    trace.MemoryConfiguration = new TraceMemoryConfiguration(trace, trSparam.MemoryCollection);
                }

                trSparam.Averaging = trSparam.SparameterProcessing;

                appConfig.Averaging         = trSparam.Averaging;
                cComps.AveragingControl     = trSparam.Averaging;
                // Every model's traces queue their S-parameter processing here on a response change.
                chPostProcessingCollection[chanNum].TrProcessingObjects.SParameter = trSparam.SparameterProcessing;

                if (m_ValleNor == MTEnum.ValleNor.Vesuvius ||
                    m_ValleNor == MTEnum.ValleNor.Tweety)
                {
                    chPostProcessingCollection[chanNum].TrProcessingObjects.Averaging =
                        (IIPostProcessingControl)(object)trSparam.Averaging;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.RFCal =
                        (IIPostProcessingControl)(object)trSparam.RFCalibrator;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.SParameter =
                        trSparam.SparameterProcessing;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.ReferencePlane =
                        (IIPostProcessingControl)(object)trSparam.ReferencePlane;


                    if (m_ValleNor == MTEnum.ValleNor.Tweety)
                    {
                        chPostProcessingCollection[chanNum].TrProcessingObjects.UsrRcvrCal =
                            (IIPostProcessingControl)(object)trSparam.RcvrCalModule;
                    }

                }
                else if (m_ValleNor == MTEnum.ValleNor.JethroBodine)
                {
                    chPostProcessingCollection[chanNum].TrProcessingObjects.Averaging =
                        (IIPostProcessingControl)(object)trSparam.Averaging;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.EmbeddingDeembedding =
                        (IIPostProcessingControl)(object)trSparam.EmbeddingDeembedding;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.UsrRcvrCal =
                        (IIPostProcessingControl)(object)trSparam.RcvrCalModule;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.RFCal =
                        (IIPostProcessingControl)(object)trSparam.RFCalibrator;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.SParameter =
                        trSparam.SparameterProcessing;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.ImpedTransformation =
                        (IIPostProcessingControl)(object)trSparam.ImpedanceTransformation;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.ReferencePlane =
                        (IIPostProcessingControl)(object)trSparam.ReferencePlane;
                }
                else if (m_ValleNor == MTEnum.ValleNor.Thor)
                {
                    chPostProcessingCollection[chanNum].TrProcessingObjects.Averaging =
                        (IIPostProcessingControl)(object)trSparam.Averaging;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.EmbeddingDeembedding =
                        (IIPostProcessingControl)(object)trSparam.EmbeddingDeembedding;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.RFCal =
                        (IIPostProcessingControl)(object)trSparam.RFCalibrator;
                    chPostProcessingCollection[chanNum].TrProcessingObjects.SParameter =
                        trSparam.SparameterProcessing;
                }
 
 
                // create trace collection object in Application Configuration
                appConfig.TraceCollection = trSparam.TraceCollection;

                // Create the Multiple Source control for Tweety and NavajoM 
                if (m_ValleNor == MTEnum.ValleNor.Tweety 
                    || m_ValleNor == MTEnum.ValleNor.JethroBodine)
                {
                    // Create the Multiple Source control and assign it to
                    // the appropriate application class
                    MultipleSourceControl multSrcCtl =
                        new MultipleSourceControl(chanNum, actionClass);
                    multSrcCtl.ActionClass = actionClass;
                    multSrcCtl.BandNumValidator =
                        new RangeValidator<int>
                        (new ValidationSpec<int>(0, 49));

                    cComps.MultipleSourceControl = multSrcCtl;
                    trSparam.MultipleSource = multSrcCtl;

                    // Create a TestSetControl object for the TR channel
                    TestSetControl tsControl =
                        new TestSetControl(chanNum, actionClass);

                    cComps.TestSetControl = tsControl;
                    trSparam.TestSet = tsControl;

                    // Create the NByN sub Application
                    NByN nByNApp = new NByN(actionClass);
                    cComps.NByNApp = nByNApp;
                    trSparam.NByNApp = nByNApp;
                }

                return trSparam;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateTransmissionReflectionObject", ex);

                throw;
            }
        }

        internal virtual IHarmonic CreateHarmonicObject(MTEnum.ChannelEnum chanNum,
            IIActionClass actionClass)
        {
            try
            {
                //Create Harmonic object
                HarmonicApp harmonicApp = new HarmonicApp(actionClass, chanNum);

                // Save reference to Channel Components
                IIApplicationAccessPoint cComps = actionClass.ChannelComponents;

                // Save reference to System Configuration
                ISystemConfiguration sysConfiguration = cComps.SysControl.Configuration;

                //Create app config object, update harmonic
                AppConfig appConfig = new AppConfig(harmonicApp);
                ((ApplicationActionBase)(object)actionClass).AppConfiguration = appConfig;

                cComps.ChanNum = chanNum;

                harmonicApp.AppConfig = appConfig;

                // set the app config for HM to the channel components and in Setting Collection Adapter
                cComps.ApplicationConfiguration = harmonicApp.AppConfig;

                CreateLinearFreqObject(chanNum, harmonicApp, cComps, MTEnum.ApplicationEnum.Harmonic);

                // Create the Sweep Time object and assign it to
                // the Application Config object
                SweepTime sweepTime = new SweepTime();
                sweepTime.ActionClass = harmonicApp.AppActionClass;
                harmonicApp.AppConfig.SweepTime = sweepTime;
                harmonicApp.SweepTime = sweepTime;

                //create traces
                TraceCollection traces = CreateTraces(chanNum, MTEnum.ApplicationEnum.Harmonic, cComps, harmonicApp.AppActionClass);
                if (m_ValleNor == MTEnum.ValleNor.Tweety
                    || m_ValleNor == MTEnum.ValleNor.JethroBodine)
                {
                    // create and set Traces validators
                        //   Range for Hornet Hardware
                        //   Range for Navajo-M Hardware
                        /////////////////////////////////////////////////
                        traces.NumberOfTraceValidator =
                              new RangeValidator<int>(
                              new ValidationSpec<int>
                              (1, 16));
                                        ///////////////////////////////////////////////////////
                }
                else if (m_ValleNor == MTEnum.ValleNor.Thor)
                {
                    // create and set Traces validators
                    //   Range for Thor Hardware

                    traces.NumberOfTraceValidator =
                        new RangeValidator<int>(
                        new ValidationSpec<int>(1, 16));
                }
                else if (m_ValleNor == MTEnum.ValleNor.Vesuvius)
                {
                    // create and set Traces validators
                    //   Range for GIGO Hardware
                    traces.NumberOfTraceValidator =
                        new RangeValidator<int>(
                        new ValidationSpec<int>(1, 4));
                }

                harmonicApp.TraceCollection = traces;

                // Create PostProcessingParam object
                PostProcessingParam ppParam = new PostProcessingParam(chanNum, cComps.SysControl);
                cComps.PostProcessingParam = ppParam;

                // Create the ReferencePlane object
                ReferencePlane refplane = new ReferencePlane(harmonicApp.AppActionClass);
                harmonicApp.ReferencePlane = refplane;
                ((ReferencePlane)(object)harmonicApp.ReferencePlane).ChannelComponents = cComps;

                // Create the reference port objects used by the ReferencePlane aka ReferencePort
                ReferencePortCollection refPortCollection = new ReferencePortCollection();
                refPortCollection.ReferencePorts = new List<IReferencePort>();
                for (int pn = 0; pn < sysConfiguration.MaxPortsAvailableWithExtTestSetIntVal; pn++)
                {
                    ReferencePort refPort =
                        new ReferencePort((MTEnum.PortNumberEnum)pn, refplane);
                    refPortCollection.ReferencePorts.Add(refPort);
                }

                ((ReferencePlane)(object)harmonicApp.ReferencePlane).ReferencePortCollection = refPortCollection;

                SParameterProcessing spProcessing = 
                    new SParameterProcessing(harmonicApp.AppActionClass);
                spProcessing.ChannelComponents = cComps;
                harmonicApp.SparameterProcessing = spProcessing;
                harmonicApp.Averaging = spProcessing;
                appConfig.Averaging = spProcessing;
                harmonicApp.SparameterProcessing.TraceCollection = harmonicApp.TraceCollection;

                harmonicApp.TracesPostProcessing =
                    new TracesPostProcessing(harmonicApp.AppActionClass);
                harmonicApp.TracesPostProcessing.ChannelComponents = cComps;
                harmonicApp.TracesPostProcessing.ChannelComponents = cComps;
                harmonicApp.TracesPostProcessing.TraceCollection = harmonicApp.TraceCollection;

                harmonicApp.PostProcessingController =
                    CreateHarmonicController(
                        chanNum,
                        MTEnum.PostProcessingTypeEnum.PostProcO1,
                        harmonicApp,
                        sysCtrl);

                harmonicApp.PostProcessingPriority = MTEnum.PostProcessingTypeEnum.PostProcO1;
                harmonicApp.ChannelComponents = cComps;

                return harmonicApp;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateHarmonicObject", ex);

                throw;
            }    
        }

        /// <summary>
        /// Create the IM Distortion application object.
        /// </summary>
        /// <param name="chanNum">The channel number</param>
        /// <param name="actionClass">The action class, a non-null reference</param>
        /// <returns>The IMDApp object created</returns>
        internal virtual IThirdOrderModulation CreateIMDObject(MTEnum.ChannelEnum chanNum,
            IIActionClass actionClass)
        {
            try
            {
                //Create IMD object
                IMDApp imd = new IMDApp(actionClass, chanNum);

                // just set the channel number
                imd.ChannelNumber = chanNum;

                return imd;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateIMDObject", ex);

                throw;
            }
            
        }

        /// <summary>
        /// A factory method to create the PostProcessingController for the TR(Vecsuvius and Tweety) channel
        /// </summary>
        /// <param name="chanNum">the channel number</param>
        /// <param name="order">Identify the order of processing Rcvr Cal/parameter processing and Trace Post Processing are independent.</param>
        /// <param name="app">the channels application</param>
        /// <param name="sysCtrl">OPTIONAL, if not null, the post processing controller registers with the System Control's 
        /// <see cref="ISystemControl.ForceProcessing">ForceProcessing</see> routine
        /// </param>
        /// <returns>the constructed PostProcessingController object</returns>
        internal virtual IPostProcessingController CreateTrController(MTEnum.ChannelEnum chanNum,
            MTEnum.PostProcessingTypeEnum order,
            TransmisionReflection app,
            ISystemControl sysCtrl)
        {
            try
            {
                PostProcessingController ppController =
                    new PostProcessingController(chanNum, sysCtrl);

                List<IIPostProcessingControl> procList =
                    new List<IIPostProcessingControl>();

                procList.Clear();

                procList.Add((IIPostProcessingControl)app.SparameterProcessing);

                if (m_ValleNor == MTEnum.ValleNor.Tweety)
                {
                    procList.Add((IIPostProcessingControl)(object)app.RcvrCalModule);
                }
 
                procList.Add((IIPostProcessingControl)(object)app.RFCalibrator);

                if (m_ValleNor == MTEnum.ValleNor.JethroBodine)
                {

                    switch (order)
                    {
                        case MTEnum.PostProcessingTypeEnum.PostProcO1:
                            procList.Add((IIPostProcessingControl)(object)app.ImpedanceTransformation);
                            procList.Add((IIPostProcessingControl)(object)app.ReferencePlane);
                            break;
                        case MTEnum.PostProcessingTypeEnum.PostProcO2:
                            procList.Add((IIPostProcessingControl)(object)app.ReferencePlane);
                            procList.Add((IIPostProcessingControl)(object)app.ImpedanceTransformation);
                            break;
                        default:
                            #region Asserts...
#if DEBUG
                            System.Diagnostics.Debug.Assert(false);
#endif
                            #endregion                            
                            break;
                    }
                }
                else
                {
                    procList.Add((IIPostProcessingControl)(object)app.ReferencePlane);
                }

                procList.Add((IIPostProcessingControl)app.TracesPostProcessing);

                ppController.ProcessingList = procList;

                return ppController;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateTrController", ex);

                throw;
            }
        }

        /// <summary>
        /// A factory method to create the PostProcessingController for the Harmonic channel
        /// </summary>
        /// <param name="chanNum">the channel number</param>
        /// <param name="app">the channels application</param>
        /// <param name="order">Identify the order of processing, there is only one order for Harmonic</param>
        /// <param name="sysCtrl">OPTIONAL, if not null, the post processing controller registers with the System Control's 
        /// <see cref="ISystemControl.ForceProcessing">ForceProcessing</see> routine
        /// </param>
        /// <returns>the constructed PostProcessingController object</returns>
        internal virtual IPostProcessingController CreateHarmonicController(MTEnum.ChannelEnum chanNum,
            MTEnum.PostProcessingTypeEnum order,
            HarmonicApp app,
            ISystemControl sysCtrl)
        {
            try
            {
                PostProcessingController ppController =
                    new PostProcessingController(chanNum, sysCtrl);

                List<IIPostProcessingControl> procList =
                    new List<IIPostProcessingControl>();
                procList.Clear();

                procList.Add((IIPostProcessingControl)app.SparameterProcessing);
                procList.Add((IIPostProcessingControl)(object)app.Averaging);
                procList.Add((IIPostProcessingControl)(object)app.ReferencePlane);
                procList.Add((IIPostProcessingControl)app.TracesPostProcessing);

                ppController.ProcessingList = procList;

                return ppController;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateHarmonicController", ex);

                throw;
            }

        }

        /// <summary>
        /// A factory method to create the PostProcessingController for the IMD channel
        /// </summary>
        /// <param name="chanNum">the channel number</param>
        /// <param name="order">Identify the order of processing, there is only one order for IMD</param>
        /// <param name="app">the channels application</param>
        /// <param name="sysCtrl">OPTIONAL, if not null, the post processing controller registers with the System Control's 
        /// <see cref="ISystemControl.ForceProcessing">ForceProcessing</see> routine
        /// </param>
        /// <returns>the constructed PostProcessingController object</returns>
        internal virtual IPostProcessingController CreateIMDController(MTEnum.ChannelEnum chanNum, 
            MTEnum.PostProcessingTypeEnum order, 
            IMDApp app, 
            ISystemControl sysCtrl)
        {
            try
            {
                PostProcessingController ppController =
                    new PostProcessingController(chanNum, sysCtrl);

                List<IIPostProcessingControl> procList =
                    new List<IIPostProcessingControl>();
                procList.Clear();

                procList.Add((IIPostProcessingControl)app.SparameterProcessing);
                procList.Add((IIPostProcessingControl)(object)app.Averaging);
                procList.Add((IIPostProcessingControl)(object)app.ReferencePlane);
                procList.Add((IIPostProcessingControl)app.TracesPostProcessing);

                ppController.ProcessingList = procList;

                return ppController;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Object Factory, CreateIMDController", ex);

                throw;
            }           
        }

        #endregion
    }
}
