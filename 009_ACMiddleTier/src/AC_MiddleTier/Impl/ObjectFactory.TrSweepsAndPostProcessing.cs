#region Namespaces

using System;
using System.Collections.Generic;
using Rendalor.Calibration;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;

#endregion

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Object Factory for different types of objects
    /// </summary> 
    public partial class ObjectFactory : IObjectFactory
    {
        #region Object Factory Methods

		/// <summary>
        /// Sweep Type Enhancement - To create TR Linear Power Sweep Objects
        /// </summary>
        /// <param name="chanNum"></param>
        /// <param name="trApp"></param>
        internal virtual void CreateTrLinearPowerObject(ChannelEnum chanNum, TransmisionReflection trApp)
        {
            try
            {
                // Create Linear Power Sweep Object
                ILinearPowerSweep lPowerSwpObj = CreateLinearPowerSweepObject(chanNum, ApplicationEnum.TRANSMISION_REFLECTION, trApp.AppActionClass);
                // The same sweep object is held by both the application and its action class's
                // channel components, so both see one shared instance.
                trApp.LinearPowerSweep = lPowerSwpObj;
                trApp.AppActionClass.ChannelComponents.LinearPowerSweep = trApp.LinearPowerSweep;
            }
            catch (Exception ex)
            {
                //Report exceptions to event log
                MtELWrapper.WriteErrorToEventLog(
                    "Exception in Object Factory, CreateTrLinearPowerObject", ex);
                //Rethrow
                throw;
            }
            return;
        }

        /// <summary>
        /// Sweep Type Enhancement - To create TR Segmented Sweep Objects
        /// </summary>
        /// <param name="chanNum"></param>
        /// <param name="trApp"></param>
        /// <param name="appObj"></param>
        internal virtual void CreateTRSegmentedSweepObject(ChannelEnum chanNum, TransmisionReflection trApp, IIApplicationAccessPoint appObj)
        {
            try
            {
                //Create Segmented Sweep
                trApp.LinearSegmentedSweep = CreateLinearSegSweepObject(chanNum, appObj, trApp.AppActionClass);
                // The segmented sweep is stored on both trApp and appObj; callers read it from
                // either.
                appObj.LinearSegmentedSweep = trApp.LinearSegmentedSweep;
            }
            catch (Exception ex)
            {
                //Report exceptions to event log
                MtELWrapper.WriteErrorToEventLog(
                    "Exception in Object Factory, CreateTRSegmentedSweepObject", ex);
                //Rethrow
                throw;
            }
            return;
        }
        /// <summary>
        /// Sweep Type Enhancement - To create TR Log Sweep Objects
        /// </summary>
        /// <param name="chanNum"></param>
        /// <param name="trApp"></param>
        /// <param name="appObj"></param>
        internal virtual void CreateTRLogSweepObject(ChannelEnum chanNum, TransmisionReflection trApp, IIApplicationAccessPoint appObj)
        {
            try
            {
                trApp.LogFrequencySweep = CreateLogFrequencySweepObject(chanNum, appObj, trApp.AppActionClass);
                appObj.LogFrequencySweep = trApp.LogFrequencySweep;
            }
            catch (Exception ex)
            {
                //Report exceptions to event log
                MtELWrapper.WriteErrorToEventLog(
                    "Exception in Object Factory, CreateTRSegmentedSweepObject", ex);
                //Rethrow
                throw;
            }
            return;
        }

        /// <summary>
        /// Sweep Type Enhancement - Create TR Sweeps
        /// </summary>
        /// <param name="chanNum"></param>
        /// <param name="trApp"></param>
        /// <param name="appObj"></param>
        internal virtual void CreateTRSweepObject(ChannelEnum chanNum, TransmisionReflection trApp,
            IIApplicationAccessPoint appObj)
        {
            try
            {
                //Create Linear Freq Sweep
                CreateLinearFreqObject(chanNum, trApp, appObj, ApplicationEnum.TRANSMISION_REFLECTION);
                // CreateLinearFreqObject fills trApp.LinearFrequencySweep, which is then mirrored
                // onto appObj here.
                appObj.LinearFrequencySweep = trApp.LinearFrequencySweep;
                // Create LinearPowerSweep object
                CreateTrLinearPowerObject(chanNum, trApp);
                // Create Segmented Sweep
                CreateTRSegmentedSweepObject(chanNum, trApp, appObj);
                // Create Log Sweep
                CreateTRLogSweepObject(chanNum, trApp, appObj);
                // CreateTRLogSweepObject already assigned this, so this repeats the same
                // reference.
                appObj.LogFrequencySweep = trApp.LogFrequencySweep;
            }
            catch (Exception ex)
            {
                //Report exceptions to event log
                MtELWrapper.WriteErrorToEventLog(
                    "Exception in Object Factory, CreateTRSweepObject Channel", ex);
                //Rethrow
                throw;
            }
        }

        /// <summary>
        /// To Create TR Post Processing Objects
        /// </summary>
        /// <param name="chanNum"></param>
        /// <param name="trApp"></param>
        /// <param name="appObj"></param>
        /// <param name="rawChannelDataCollection"></param>
        internal virtual void CreateTRPostProcessingObjects(ChannelEnum chanNum, TransmisionReflection trApp, IIApplicationAccessPoint appObj, Dictionary<ChannelEnum, ChannelData> rawChannelDataCollection)
        {
            try
            {
                ISystemControl sysControlObj = appObj.SysControl;
                //Set the raw channel data collection
                appObj.ChannelData = rawChannelDataCollection[chanNum];
                //Set the trace collection after post processing
                appObj.TraceCollection = trApp.TraceCollection;
                //Create Param object
                PostProcessingParam postProcessingParamObj =
                new PostProcessingParam(chanNum, sysControlObj);
                appObj.PostProcessingParam = postProcessingParamObj;
                //Create Embedding Object (every model: the cal's correction-off path reads its IsOn)
                {
                    trApp.EmbeddingDeembedding =
                    new EmbeddingDeembedding(trApp.AppActionClass);
                    ((EmbeddingDeembedding)trApp.EmbeddingDeembedding).ChannelComponents = appObj;
                    appObj.EmbeddingDeembedding = trApp.EmbeddingDeembedding;
                }
                //Create Reference Plane Object
                ReferencePlane refPlane = new ReferencePlane(trApp.AppActionClass);
                trApp.ReferencePlane = refPlane;
                ((ReferencePlane)trApp.ReferencePlane).ChannelComponents = appObj;

                ReferencePortCollection refPortCollection = new ReferencePortCollection();
                refPortCollection.ReferencePorts = new List<IReferencePort>();
                // Ports are created for enum values 0 to 3 regardless of model or configured port
                // count, and every port shares the same reference plane.
                for (int port = 0; port < 4; port++)
                {
                    ReferencePort refPortObj = new ReferencePort((PortNumberEnum)port, refPlane);
                    refPortCollection.ReferencePorts.Add(refPortObj);
                }
                ((ReferencePlane)trApp.ReferencePlane).ReferencePortCollection = refPortCollection;
                appObj.ReferencePlane = refPlane;

                //Create a new RcvrCal object

                if (m_ValleNor == ValleNor.NI_PNAX)
                {
                    RcvrCalModule rcvrCalObj=new RcvrCalModule(trApp.AppActionClass);
                    rcvrCalObj.ChannelComponents = appObj;
                    RcvrCalPortCollection rcvrCalPortObj =
                        new RcvrCalPortCollection(
                            sysControlObj.Configuration.MaxPortsAvailableWithExtTestSetIntVal,
                            rcvrCalObj, m_ValleNor);

                    trApp.RcvrCalModule = rcvrCalObj;
                    rcvrCalObj.RcvrCalCoeffPorts = rcvrCalPortObj;
                    appObj.RcvrCalModule = trApp.RcvrCalModule;

                    //Create ImpedanceTransformation object
                    trApp.ImpedanceTransformation = new ImpedanceTransformation(trApp.AppActionClass, sysControlObj.Configuration.MaxPortsAvailableWithExtTestSetIntVal);
                    appObj.ImpedanceTransformation = trApp.ImpedanceTransformation;
                    ((ImpedanceTransformation)trApp.ImpedanceTransformation).ChannelComponents = appObj;
                }
				else if (m_ValleNor == ValleNor.NI_PNAL)
				{
					//Create ImpedanceTransformation object
					trApp.ImpedanceTransformation = new ImpedanceTransformation(trApp.AppActionClass, sysControlObj.Configuration.MaxPortsAvailableWithExtTestSetIntVal);
					appObj.ImpedanceTransformation = trApp.ImpedanceTransformation;
					((ImpedanceTransformation)trApp.ImpedanceTransformation).ChannelComponents = appObj;

                    //Create a new RcvrCal object
					RcvrCalModule rcvrCalObj=new RcvrCalModule(trApp.AppActionClass);
					rcvrCalObj.ChannelComponents = appObj;
					RcvrCalPortCollection rcvrCalPortObj =
						new RcvrCalPortCollection(
						sysControlObj.Configuration.MaxPortsAvailableWithExtTestSetIntVal,
						rcvrCalObj, m_ValleNor);

					rcvrCalObj.RcvrCalCoeffPorts = rcvrCalPortObj;
					trApp.RcvrCalModule = rcvrCalObj;
					appObj.RcvrCalModule = trApp.RcvrCalModule;

				}
                else // NI_UNITY and the driver families: TransmisionReflection chains a receiver cal block for every model
                {
                    RcvrCalModule rcvrCalObj=new RcvrCalModule(trApp.AppActionClass);
                    rcvrCalObj.ChannelComponents = appObj;
                    RcvrCalPortCollection rcvrCalPortObj =
                        new RcvrCalPortCollection(
                        sysControlObj.Configuration.MaxPortsAvailableWithExtTestSetIntVal,
                        rcvrCalObj, m_ValleNor);

                    rcvrCalObj.RcvrCalCoeffPorts = rcvrCalPortObj;
                    trApp.RcvrCalModule = rcvrCalObj;
                    appObj.RcvrCalModule = trApp.RcvrCalModule;
                }
                //Create RF Calibrator Object
                trApp.RFCalibrator = CreateRFCalibrator(trApp, appObj);
                appObj.TrCalibrator = trApp.RFCalibrator;

                //Create S parameter processing object
                SParameterProcessing sParamProcObj = new SParameterProcessing(trApp.AppActionClass);

                //Set averaging factor validator
                if (m_ValleNor == ValleNor.NI_PNAX)
                {
                    sParamProcObj.AveragingFactorValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 4096,
                        ActionBitField.Flag.SendStopSweep |
                        ActionBitField.Flag.SendStartSweep |
                        ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.SendGenChannelConfig |
                        ActionBitField.Flag.SendMeasurementConfig));
                }
                else if (m_ValleNor == ValleNor.NI_PNAL)
                {
                    sParamProcObj.AveragingFactorValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 4096,
                        ActionBitField.Flag.SendFreqList |
                        ActionBitField.Flag.SendStopSweep |
                        ActionBitField.Flag.SendStartSweep |
                        ActionBitField.Flag.SendFreqIndex |
                        ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.ReconfigureDataBuffer |
                        ActionBitField.Flag.SendGenChannelConfig |
                        ActionBitField.Flag.SendMeasurementConfig));
                }
                else if (m_ValleNor == ValleNor.NI_UNITY)
                {
                    sParamProcObj.AveragingFactorValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 4096,
                        ActionBitField.Flag.SendFreqList |
                        ActionBitField.Flag.SendStopSweep |
                        ActionBitField.Flag.SendStartSweep |
                        ActionBitField.Flag.SendFreqIndex |
                        ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.ReconfigureDataBuffer |
                        ActionBitField.Flag.SendGenChannelConfig |
                        ActionBitField.Flag.SendMeasurementConfig));
                }
                else if (m_ValleNor == ValleNor.NI_ENA)
                {
                    sParamProcObj.AveragingFactorValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 4096,
                        ActionBitField.Flag.SendStopSweep |
                        ActionBitField.Flag.SendStartSweep |
                        ActionBitField.Flag.SendMeasConfig |
                        ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.SendGenChannelConfig));
                }
                else
                {
                    // The driver families (Krakatoa, KittyHawk, ONEPort) average in the middle
                    // tier: the same range, and a new factor restarts the sweep and the count.
                    sParamProcObj.AveragingFactorValidator =
                        new RangeValidator<int>(new ValidationSpec<int>(1, 4096,
                        ActionBitField.Flag.SendStopSweep |
                        ActionBitField.Flag.SendStartSweep |
                        ActionBitField.Flag.ClearDataBuffer |
                        ActionBitField.Flag.ResetAvgCount));
                }
                //Set the called from
                sParamProcObj.AveragingFactorValidator.ChannelObjects = appObj;
                sParamProcObj.ChannelComponents = appObj;
                trApp.SparameterProcessing = sParamProcObj;

                //Create new Traces object
                trApp.TracesPostProcessing = new TracesPostProcessing(trApp.AppActionClass);
                trApp.TracesPostProcessing.ChannelComponents = appObj;

                // The controller is created last because it is given trApp after all its
                // post-processing parts have been assigned. Error correction is both the
                // controller's type and the recorded priority.
                trApp.PostProcessingController = CreateTrController(chanNum,
                    PostProcessingTypeEnum.ERROR_CORRECTION, trApp, sysControlObj);
                trApp.PostProcessingPriority = PostProcessingTypeEnum.ERROR_CORRECTION;
            }
            catch (Exception ex)
            {
                //Report exceptions to event log
                MtELWrapper.WriteErrorToEventLog(
                    "Exception in Object Factory, CreateTRPostProcessingObjects", ex);
                //Rethrow
                throw;
            }
        }

        /// <summary>
        /// To Create the TR RF Calibrator
        /// </summary>
        /// <param name="trApp"></param>
        /// <param name="appObj"></param>
        private static RFCalibrator CreateRFCalibrator(TransmisionReflection trApp,
            IIApplicationAccessPoint appObj)
        {
            try
            {
                // Every cal-method object below shares this single common param access, whose
                // Parent and CalActions both point back to this calibrator.
                RFCalibrator rfCal = new RFCalibrator(trApp.AppActionClass);

                //Create common RF cal param accesss
                CommonRFCalParamAccess commonRFCalParamAccessObj =
                    new CommonRFCalParamAccess(appObj);
                commonRFCalParamAccessObj.Parent = rfCal;
                commonRFCalParamAccessObj.CalActions = rfCal;
                commonRFCalParamAccessObj.CalFactory =
                    new CalFactory(appObj);
                // The channel's own cal module (frequency map, interpolation, time domain) for
                // when no calibration is in use; sized by the channel when the frequencies change,
                // and given its two ports by init (a recalled cal's status reaches it before the
                // recalled cal is built).
                appObj.BaseCalModule = new CalSOLT();
                appObj.BaseCalModule.init(1);
                appObj.BaseCalModule.ChannelAccessPoint = appObj;

                //If factory cal is to be recalled
                if (trApp.ChannelNumber == ChannelEnum.CHANNEL1)
                {
                    // A failed recall is logged and swallowed so the calibrator is still built and
                    // returned; only the message is written, not the exception.
                    try
                    {
                        //Recall factory cal
                        commonRFCalParamAccessObj.RecallFactoryCal();
                    }
                    catch (Exception)
                    {
                        MtELWrapper.WriteErrorToEventLog(
                            "Factory Cal recall did not go through");
                    }
                }
                // ChannelComponents and ActionClass are set after the recall attempt, so
                // RecallFactoryCal runs before these two are assigned.
                commonRFCalParamAccessObj.ChannelComponents = appObj;
                commonRFCalParamAccessObj.ActionClass = trApp.AppActionClass;
                //Add transmission port thru recip objects
                Dictionary<TransmissionPort, IThruRecipModel> thruObjects =
                    new Dictionary<TransmissionPort, IThruRecipModel>(1);
                ThruRecipModel thruObj;
                thruObj = new ThruRecipModel(TransmissionPort.PORT1_2,
                    commonRFCalParamAccessObj);
                thruObjects.Add(TransmissionPort.PORT1_2, thruObj);
                thruObj = new ThruRecipModel(TransmissionPort.PORT1_3,
                    commonRFCalParamAccessObj);
                thruObjects.Add(TransmissionPort.PORT1_3, thruObj);
                thruObj = new ThruRecipModel(TransmissionPort.PORT1_4,
                    commonRFCalParamAccessObj);
                thruObjects.Add(TransmissionPort.PORT1_4, thruObj);
                thruObj = new ThruRecipModel(TransmissionPort.PORT2_3,
                    commonRFCalParamAccessObj);
                thruObjects.Add(TransmissionPort.PORT2_3, thruObj);
                thruObj = new ThruRecipModel(TransmissionPort.PORT2_4,
                    commonRFCalParamAccessObj);
                thruObjects.Add(TransmissionPort.PORT2_4, thruObj);
                thruObj = new ThruRecipModel(TransmissionPort.PORT3_4,
                    commonRFCalParamAccessObj);
                thruObjects.Add(TransmissionPort.PORT3_4, thruObj);
                commonRFCalParamAccessObj.TransmissionPorts = thruObjects;
                rfCal.CommonRFAccess = commonRFCalParamAccessObj;
                //Set channel objects
                rfCal.ChannelComponents = appObj;
                rfCal.TraceCollection = trApp.TraceCollection;

                //Create RFCalSOLX param access
                RFCalSolX rfCalSolxParamAccessObj =
                    new RFCalSolX(4,
                    commonRFCalParamAccessObj);
                rfCal.SolxParams = rfCalSolxParamAccessObj;

                //Create RFCalAC param access    
                RFCalAC rfCalAcParamAccessObj =
                    new RFCalAC(4,
                    commonRFCalParamAccessObj);
                rfCal.ACParams = rfCalAcParamAccessObj;

                // Model checks here read gValleNorInternal, not m_ValleNor as
                // CreateTRPostProcessingObjects does, so the two can pick different branches if
                // the fields differ.
                if (gValleNorInternal == ValleNor.NI_PNAX || gValleNorInternal == ValleNor.NI_PNA)
                {
                    //Create RFCalLRX param access
                    RFCalLRX rfCalLRXParamAccessObj =
                        new RFCalLRX(4,
                        commonRFCalParamAccessObj);
                    rfCal.LRXParams = rfCalLRXParamAccessObj;

                    //Create RFCalSSLT param access
                    RFCalSSLT rfCalSSLTParamAccessObj =
                        new RFCalSSLT(4,
                        commonRFCalParamAccessObj);
                    rfCal.SSLTParams = rfCalSSLTParamAccessObj;

                    //Create RFCalSSST param access
                    RFCalSSST rfCalSSSTParamAccessObj =
                        new RFCalSSST(4,
                        commonRFCalParamAccessObj);
                    rfCal.SSSTParams = rfCalSSSTParamAccessObj;

                    //Create Manual adapter removal object
                    ManualAdapterRemoval manualAdapterRemovalObj
                        = new ManualAdapterRemoval(commonRFCalParamAccessObj);
                    rfCal.ManualAdapterRemoval = manualAdapterRemovalObj;

                    //Create Network extraction object
                    NetworkExtraction networkExtractionObj =
                        new NetworkExtraction(commonRFCalParamAccessObj);
                    rfCal.NtwkExtraction = networkExtractionObj;
                }
                else if (gValleNorInternal == ValleNor.NI_PNAL || gValleNorInternal == ValleNor.Krakatoa
                    || gValleNorInternal == ValleNor.KittyHawk || gValleNorInternal == ValleNor.ONEPort)
                {
                    //Create RFCalSSLT param access
                    RFCalSSLT rfCalSSLTParamAccessObj =
                        new RFCalSSLT(4,
                        commonRFCalParamAccessObj);
                    rfCal.SSLTParams = rfCalSSLTParamAccessObj;

                    //Create RFCalSSST param access
                    RFCalSSST rfCalSSSTParamAccessObj =
                        new RFCalSSST(4,
                        commonRFCalParamAccessObj);
                    rfCal.SSSTParams = rfCalSSSTParamAccessObj;
                    //Create RFCalLRX param access
                    RFCalLRX rfCalLRXParamAccessObj =
                        new RFCalLRX(4,
                        commonRFCalParamAccessObj);
                    rfCal.LRXParams = rfCalLRXParamAccessObj;
                    // the correction of every non-s2VNA model reads the flexible cal (RFCalibrator.ApplyCalibration)
                    rfCal.FlexibleCal = new FlexCal(commonRFCalParamAccessObj);
                }
                else if (gValleNorInternal == ValleNor.NI_UNITY)
                {
                    //Create RFCalSSLT param access
                    RFCalSSLT rfCalSSLTParamAccessObj =
                        new RFCalSSLT(4,
                        commonRFCalParamAccessObj);
                    rfCal.SSLTParams = rfCalSSLTParamAccessObj;

                    //Create RFCalSSST param access
                    RFCalSSST rfCalSSSTParamAccessObj =
                        new RFCalSSST(4,
                        commonRFCalParamAccessObj);
                    rfCal.SSSTParams = rfCalSSSTParamAccessObj;
                }
                else // the driver families: their Cal Options menu offers manual adapter removal and network extraction
                {
                    rfCal.ManualAdapterRemoval = new ManualAdapterRemoval(commonRFCalParamAccessObj);
                    rfCal.NtwkExtraction = new NetworkExtraction(commonRFCalParamAccessObj);
                }
                // For NI_PNAX and NI_PNA this replaces the LRX params set in the first branch with
                // a fresh instance that also has CommonRFStructures set; the earlier instance is
                // dropped.
                if (gValleNorInternal == ValleNor.NI_PNAX || gValleNorInternal == ValleNor.NI_PNA)
                {
                    //Create RFCalLRX param access
                    RFCalLRX rfCalLRXParamAccessObj2 =
                        new RFCalLRX(4,
                        commonRFCalParamAccessObj);
                    rfCalLRXParamAccessObj2.CommonRFStructures = commonRFCalParamAccessObj;
                    rfCal.LRXParams = rfCalLRXParamAccessObj2;
                }


                //Create CoefficientCollection object
                RFCalCoefficientCollection coefficientsCollection =
                    new RFCalCoefficientCollection(trApp.ChannelNumber, appObj);
                rfCal.CoefficientsCollection = coefficientsCollection;
                // The cal's coefficient table, under the names the cal init and 018's cal read it
                appObj.RFCalCoefficientsTable = appObj.RFCalNonInterpolativeCoefficientsTable = coefficientsCollection;

                //Create InterpolativeCoefficientCollection object
                RFCalCoefficientCollection interpolativeCoefficientsCollection =
                    new RFCalCoefficientCollection(trApp.ChannelNumber, appObj);
                rfCal.InterpolativeCoefficientCollection =
                    interpolativeCoefficientsCollection;


                // For NI_PNAL and NI_UNITY this adds adapter removal, cal merge, network
                // extraction, flexible and hybrid cal. NI_PNAX and NI_PNA get adapter removal and
                // network extraction in the branch above instead, and the driver families get
                // those two only.
                if (gValleNorInternal == ValleNor.NI_PNAL || gValleNorInternal == ValleNor.NI_UNITY)
                {
                    //Create Manual adapter removal object
                    ManualAdapterRemoval manualAdapterRemovalObj
                        = new ManualAdapterRemoval(commonRFCalParamAccessObj);
                    rfCal.ManualAdapterRemoval = manualAdapterRemovalObj;

                    //Create CalMerge 
                    CalMerge calMergeObj
                        = new CalMerge(commonRFCalParamAccessObj);
                    rfCal.CalMerge = calMergeObj;

                    //Create Network extraction object
                    NetworkExtraction networkExtractionObj =
                        new NetworkExtraction(commonRFCalParamAccessObj);
                    rfCal.NtwkExtraction = networkExtractionObj;

                    //Create FlexCal object
                    FlexCal flexCalObj =
                        new FlexCal(commonRFCalParamAccessObj);
                    rfCal.FlexibleCal = flexCalObj;

                    //Create HybridCal object
                    HybridCal hybridCalObj =
                        new HybridCal(commonRFCalParamAccessObj);
                    rfCal.HybridCal = hybridCalObj;
                }

                return rfCal;
            }
            catch (Exception ex)
            {
                //Report exceptions to event log
                MtELWrapper.WriteErrorToEventLog(
                    "Exception in Object Factory, CreateRFCalibrator", ex);
                //Rethrow
                throw;
            }
        }

        internal virtual IExtAnalogOut CreateAnalogOutObject(int maxPort,
            IIActionClass actionClass, ChannelEnum chanNum)
        {
            try
            {
                // Any failure is logged under the name CreateExtAnalogOutObject and then rethrown
                // to the caller.
                ExtAnalogOut extAnalogOutObj = new ExtAnalogOut(chanNum, actionClass, maxPort);
                return extAnalogOutObj;
            }
            catch (Exception ex)
            {
                //Report exceptions to event log
                MtELWrapper.WriteErrorToEventLog(
                    "Exception in Object Factory, CreateExtAnalogOutObject", ex);
                //Rethrow
                throw;
            }
        }
        #endregion
    }
}
