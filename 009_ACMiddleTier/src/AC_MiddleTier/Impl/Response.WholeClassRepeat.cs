using AC_MiddleTierPublic;
using System;
using System.Collections.Generic;
using Utilities = AC_MiddleTierPublic.Utilities;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using NMathFunc = CenterSpace.NMath.Core.NMathFunctions;
using FC = CenterSpace.NMath.Core.FloatComplex;
using CenterSpace.NMath.Core;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Possible responses/measurements.
    /// </summary>
    [Serializable]
   abstract internal partial class Response :  IResponse,
                                       IResponseSetting,
                                       ISerializable
    {

        private void
                LEDControl(MTEnum.PortNumberEnum port)
        {
            // LED writes run on a background thread, so the caller never waits on the bus, and the
            // thread does not keep the process alive.
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ProcessRequest));
            int abc = System.Threading.Thread.CurrentThread.GetHashCode();
            th.Name = "LEDProcessor " + abc;
            th.IsBackground = true;
            th.Start(port);
        }

        void ProcessRequest(Object ThreadContext)
        {
            byte[] ldata = new byte[1];
            uint BytesWritten = 0;

            MTEnum.PortNumberEnum port;
            port = (MTEnum.PortNumberEnum)ThreadContext;

            // Ports not listed in the switch keep the initial zero byte, which is the same byte
            // written for None.
            switch (port)
            {
                case MTEnum.PortNumberEnum.None:
                    ldata[0] = 0x00; //Off
                    break;
                case MTEnum.PortNumberEnum.Port1:
                    ldata[0] = 0x01; //Port1
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    ldata[0] = 0x02; //Port2
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    ldata[0] = 0x03; //Port3
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    ldata[0] = 0x04; //Port4
                    break;
            }
            try
            {
                // Failures on the bus are swallowed, so a missing or busy controller never reaches
                // the measurement path.
                AC_MiddleTierPublic.Utilities.FTDIChipController.Instance(AC_MiddleTierPublic.Utilities.FTDIChipIdentifier.WRITER).WriteToBus(ldata, 1, ref BytesWritten);
            }
            catch (System.Exception)
            {
            }
        }

        internal void
                SetSweepingPort(MTEnum.PortNumberEnum port)
        {
            this.SysCtrl.SweepingPort = port;
        }
        private Response(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The keys and types read here must match the ones written in GetObjectData. Each
                // field's current type is used as the expected type.
                bitField = (ResponseTableBitField[])info.GetValue("BitField", ((object)BitField).GetType());
                drivingPort = (MTEnum.PortNumberEnum)info.GetValue("DrivingPort", ((object)drivingPort).GetType());
                denominator = (MTEnum.ParamDefEnum)info.GetValue("Denominator", ((object)denominator).GetType());
                numerator = (MTEnum.ParamDefEnum)info.GetValue("Numerator", ((object)numerator).GetType());
                paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", ((object)paramName).GetType());
                chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", ((object)chanNum).GetType());
            }
            catch (Exception ex)
            {
                String message = "Error in Deserialization of Response.";
                MtELWrapper.WriteErrorToEventLog(message, ex);
                // Rethrowing with throw ex resets the stack trace to this point.
                throw ex;
            }
        }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // ParamName is written through its virtual getter, so a subclass override changes
                // what is saved.
                info.AddValue("BitField", BitField);
                info.AddValue("DrivingPort", drivingPort);
                info.AddValue("Denominator", denominator);
                info.AddValue("Numerator", numerator);
                info.AddValue("ParamName", ParamName);
                info.AddValue("ChanNum", chanNum);
            }
            catch (Exception ex)
            {
                String message = "Error in GetObjectData of Response.";
                MtELWrapper.WriteErrorToEventLog(message, ex);
                throw ex;
            }
        }
        internal ActionClass.IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }
        public virtual event EventHandler ResponseNumerEvent;
        public virtual event EventHandler ResponseDenomEvent;
        public virtual event EventHandler ResponseDrivingPortEvent;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Response()
        {
            // The default constructor clears all four port fields and leaves ChannelComponents
            // null. Any member that reaches SysCtrl will fail until ChannelComponents is assigned.
            bitField = new ResponseTableBitField[4];
            for (int i = 0; i < 4; i++)
            {
                bitField[i].ClearField();
            }
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="accessPt">MT's access point.</param>
        public Response(IIApplicationAccessPoint accessPt)
        {
            channelComponents = accessPt;

            // The array always holds four entries, but only the first
            // MaxPortsAvailableWithExtTestSetIntVal are cleared. A value above 4 would throw.
            bitField = new ResponseTableBitField[4];
            for (int i = 0; i < SysConfig.MaxPortsAvailableWithExtTestSetIntVal; i++)
            {
                bitField[i].ClearField();
            }
        }

        /// <summary>
        /// Return the system configuration object.   
        /// </summary>
        protected ISystemConfiguration SysConfig
        {
            get { return SysCtrl.Configuration; }
        }

        /// <summary>
        /// Provide access to Channel Components.
        /// </summary>
        public IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                return channelComponents;
            }
            set
            {
                channelComponents = value;
            }
        }

        /// <summary>
        /// Return the System Control
        /// </summary>
        protected ISystemControl SysCtrl
        {
            get
            {
                return ChannelComponents.SysControl;
            }
        }

        /// <summary>
        /// BitField is used to determine if all the memories that make up this
        /// response have taken a measurement since the last trigger, in order to
        /// know when it can be displayed.
        /// </summary>
        public ResponseTableBitField[] BitField
        {
            get
            {
                return bitField;
            }
            set
            {
                bitField = value;
            }
        }

        // return true if we should calculate a response/measurement with averaging
        private bool ShouldCalculateWithAveraging()
        {

            bool result = false;
            IAveraging aver = ChannelComponents.AveragingControl;

            // Analog averaging is used only outside segmented sweep mode and only while averaging
            // is on. Every other case uses the plain calculation.
            if ((!ChannelComponents.ApplicationConfiguration.IsSegmentedSweepMode) &&
                (aver.AveragingIsOn) &&
                (aver.Type == MTEnum.AveragingTypeEnum.ANALOG))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// This method copies on port's Trace Points into other port's Trace Points, for use only in External Test Sets 
        /// configuration. This is required to be able to copy each ports measured values simultaneously. This is done only
        /// when we need driving and receiver ports are from the both Sources.
        /// </summary>
        /// <param name="processingParams"></param>
        private void CopyDataBuffers(IPostProcessingParam processingParams)
        {
            try
            {
                ChannelData chnData = ChannelComponents.ChannelData;
                MTEnum.PortNumberEnum currDrivingPort = processingParams.CurrentDrivingPort;
                // StopIndex is inclusive. All eight receiver values are copied for each point.
                for (int i = processingParams.StartIndex; i <= processingParams.StopIndex; i++)
                {
                    chnData.TracePoints[this.DrivingPort][i].a1 = chnData.TracePoints[currDrivingPort][i].a1;
                    chnData.TracePoints[this.DrivingPort][i].a2 = chnData.TracePoints[currDrivingPort][i].a2;
                    chnData.TracePoints[this.DrivingPort][i].a3 = chnData.TracePoints[currDrivingPort][i].a3;
                    chnData.TracePoints[this.DrivingPort][i].a4 = chnData.TracePoints[currDrivingPort][i].a4;
                    chnData.TracePoints[this.DrivingPort][i].b1 = chnData.TracePoints[currDrivingPort][i].b1;
                    chnData.TracePoints[this.DrivingPort][i].b2 = chnData.TracePoints[currDrivingPort][i].b2;
                    chnData.TracePoints[this.DrivingPort][i].b3 = chnData.TracePoints[currDrivingPort][i].b3;
                    chnData.TracePoints[this.DrivingPort][i].b4 = chnData.TracePoints[currDrivingPort][i].b4;

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// This method checks if a given measurement belongs to this Response.
        /// </summary>
        /// <param name="param">Post Processing Params fetched from MeasParams object.</param>
        /// <returns>Returns true if match found.</returns>
        private bool CheckDrivingPortMatch(IPostProcessingParam param)
        {
            // Without the external test set only an exact port match counts.
            if (SysCtrl.Configuration.IsExternalPortsTestSetOn == false)
            {
                return (drivingPort == param.CurrentDrivingPort);
            }
            else
            {
                // With the external test set, ports 3 and 4 are served by the measurements driven
                // on ports 1 and 2.
                switch (param.CurrentDrivingPort)
                {
                    case MTEnum.PortNumberEnum.Port1:
                        // For a port 3 response, the port 1 data is copied into port 3's buffers
                        // before the match is reported.
                        if (drivingPort == MTEnum.PortNumberEnum.Port3)
                            //All measurements are collected on Core 1, ports 1,2,5,6 but reference data is collected in cores 3,4, Port1,2
                            //This is to make that things work properly in external test set mode
                            CopyDataBuffers(param);

                        // Any driving port other than 1 or 2 is rejected in external test set
                        // mode.
                        return ((this.drivingPort == MTEnum.PortNumberEnum.Port1) || (this.drivingPort == MTEnum.PortNumberEnum.Port3));
                    case MTEnum.PortNumberEnum.Port2:
                        if (drivingPort == MTEnum.PortNumberEnum.Port4)
                            //All measurements are collected on Core 1, ports 1,2,5,6 but reference data is collected in cores 3,4, Port1,2
                            //This is to make that things work properly in external test set mode
                            CopyDataBuffers(param);

                        return ((this.drivingPort == MTEnum.PortNumberEnum.Port2) || (this.drivingPort == MTEnum.PortNumberEnum.Port4));
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// We perform base processing common to all responses
        /// </summary>
        /// <param name="param">Response's Post Processing Parameters</param>
        /// <returns>Ture if we found a match for the measurement in this Response.</returns>
        protected virtual bool DoPostProcessing(IPostProcessingParam param)
        {
            bool result = false;

            // For CW time, only the measurement bits are checked and the driving port is not
            // compared.
            if (SysCtrl.ChannelCollection[SysCtrl.SweepingChannel].CurrentApplication.AppConfigType == MTEnum.AppConfigType.CW_TIME)
            {
                ResponseTableBitField respTable = new ResponseTableBitField(param.MeasBit);
                // The response is complete only when every receiver bit needed by this driving
                // port is present in the measurement bits.
                if (respTable.AllOn(BitField[(int)drivingPort].Mask) == true)
                {
                    result = true;
                }
            }
            else
            {
                // On other sweeps, a measurement from another driving port never completes this
                // response.
                if (this.drivingPort == param.CurrentDrivingPort)
                {
                    ResponseTableBitField respTable = new ResponseTableBitField(param.MeasBit);
                    if (respTable.AllOn(BitField[(int)drivingPort].Mask) == true)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This method calculates a display value for this response from it's
        /// acquired raw data.  Depending upon the applications settings, type
        /// of acquisition etc it calls the correct CalculateResponse() method.
        /// </summary>
        public virtual void Calculate()
        {
            // applies to RI, switch and uncertainties data too since
            // those derive from ResponseSimpleRI or ResponseSimpleDual,
            // as does for ratios and amplitudes

            // if there is no averaging at all or if things are gated, things
            // are simple
            IAveraging aver = ChannelComponents.AveragingControl;

            if (ShouldCalculateWithAveraging())
            {
                CalculateResponseWAveraging();
            }
            else
            {
                CalculateResponse();
            }
        }

        /// <summary>
        /// This method calculates a display value for this response from it's
        /// acquired raw data.  We put this method here since the three
        /// responses that derive from ResponseSimpleDual provide a single
        /// functionality-ratio.  If the implementation of ratio were to change,
        /// this function could be moved to it's derived response objects.
        /// </summary>
        public virtual void CalculateResponse()
        {
            IPostProcessingParam param = ChannelComponents.PostProcessingParam;

            int startingIndex = param.StartIndex;
            int stoppingIndex = param.StopIndex;

            for (int i = startingIndex; i <= stoppingIndex; i++)
            {
                // the work happens in subclasses
            }
        }

        /// <summary>
        /// This method calculates a display value for this response from it's
        /// acquired raw data.  We put this method here since the three
        /// responses that derive from ResponseSimpleDual provide a single
        /// functionality-ratio.  If the implementation of ratio were to change,
        /// this function could be moved to it's derived response objects.
        /// </summary>
        public virtual void CalculateResponseWAveraging()
        {
            IPostProcessingParam param = ChannelComponents.PostProcessingParam;

            int startingIndex = param.StartIndex;
            int stoppingIndex = param.StopIndex;

            for (int i = startingIndex; i <= stoppingIndex; i++)
            {
                // the work happens in subclasses
            }
        }

        /// <summary>
        /// Convenience property for access to averaging settings
        /// </summary>
        public IAveraging Averaging
        {
            get
            {
                return ChannelComponents.AveragingControl;
            }
        }

        private IChannel GetActiveChannel
        {
            get
            {
                return SysCtrl.ChannelCollection[chanNum];
            }
        }

        internal bool IsRatio()
        {
            bool result = true;
            // A response that involves the Generator on either side is treated as a non-ratio.
            if ((numerator == MTEnum.ParamDefEnum.Generator) ||
                (denominator == MTEnum.ParamDefEnum.Generator))
            {
                result = false;
            }

            return result;
        }

        internal void InvertPhaseIfNeeded(ref FC val, int index)
        {
            // examine the current active channel, not the sweeaping channel
            IApplication currentApplication = GetActiveChannel.CurrentApplication;
            // apparently for all not just amplitude
            if (currentApplication.PhaseInversionApplied)
            {
                // Inversion is applied unless the MM branch below clears it. Only MM applications
                // can leave a point uninverted.
                bool done = true;
                if (currentApplication.AppConfigType == MTEnum.AppConfigType.MM)
                {
                    // This reads the globally active channel's test set, while the rest of the
                    // method uses this response's own channel.
                    ITestSetControl testSet = SysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.TestSet;
                    if (testSet.IsMMWavePanorama && !testSet.IsPanorama)
                    {
                        done = true;
                    }
                    else
                    {
                        // In MM mode, points at or below the break frequency keep their phase. The
                        // one exception is a sweep that starts exactly at the break frequency,
                        // whose first point is still inverted.
                        double breakFrequency = currentApplication.TestSet.BBBreakFreq;
                        // The index selects through FrequencyIndexes, so it is a position in the
                        // sweep, not in the full frequency list.
                        double currFreq = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[index]];
                        double startFreq = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];

                        if ((currFreq == breakFrequency) &&
                            (currFreq == startFreq))
                        {
                            done = true;
                        }
                        else if (currFreq <= breakFrequency)
                        {
                            done = false;
                        }
                    }
                }

                // Only ratio responses are conjugated. A response with Generator in it is never
                // inverted here.
                if (IsRatio())
                {
                    if (done)
                    {
                        // Negating the imaginary part conjugates the value, which flips the sign
                        // of its phase.
                        val.Imag = -val.Imag;
                    }
                }
            }
        }

        /// <summary>
        /// Instead of having the application notify the subscriber of changes
        /// to the response, the subscriber can regester this event and update
        /// itself here when the numerator is changed.  This also requires that
        /// the subscriber implement an accessor function for the denominator.
        /// The desired design is for the caller to be able to perform three
        /// steps: set, get and deregister.
        /// </summary>
        public virtual MTEnum.ParamDefEnum Numerator
        {
            set
            {
                try
                {
                    // The old numerator bit is cleared before the new one is set, so the mask for
                    // the driving port only waits for receivers in use. If the numerator and the
                    // denominator share a bit, clearing one also clears the other.
                    bitField[(int)drivingPort].SetOff(numerator);
                    numerator = value;
                    bitField[(int)drivingPort].SetOn(numerator);
                }
                finally
                {
                    // The finally block runs even when the bit update throws, so the hardware
                    // configuration flag, SettingChanges and the event still fire. Models outside
                    // these four raise no DSP flag but still call SettingChanges.
                    if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NivnaV2 || SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NivnaV1)
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    else if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NativeV1 || SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NativeV2)
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    ActionClass.SettingChanges();
                    if (ResponseNumerEvent != null)
                        ResponseNumerEvent(this, new OneParamEventArg<MTEnum.ParamDefEnum>(numerator));
                }
            }
            get { return (MTEnum.ParamDefEnum)numerator; }
        }
        public virtual MTEnum.ParamDefEnum Denominator
        {
            set
            {
                try
                {
                    // Same bit bookkeeping as Numerator: clear the old denominator, then set the
                    // new one under the current driving port.
                    bitField[(int)drivingPort].SetOff(denominator);
                    denominator = value;
                    bitField[(int)drivingPort].SetOn(denominator);
                }
                finally
                {
                    if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NivnaV2 || SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NivnaV1)
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    else if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NativeV1 || SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NativeV2)
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    ActionClass.SettingChanges();
                    if (ResponseDenomEvent != null)
                        ResponseDenomEvent(this, new OneParamEventArg<MTEnum.ParamDefEnum>(denominator));
                }
            }
            get { return (MTEnum.ParamDefEnum)denominator; }
        }
        public virtual MTEnum.PortNumberEnum DrivingPort
        {
            set
            {
                try
                {
                    // The whole field of the old port is wiped, then both receivers are set again
                    // under the new port. This moves the wait mask with the driving port.
                    BitField[(int)drivingPort].ClearField();
                    drivingPort = value;
                    // The cast to int indexes a four-entry array, so the driving port must map to
                    // 0..3.
                    BitField[(int)drivingPort].SetOn(numerator);
                    BitField[(int)drivingPort].SetOn(denominator);
                }
                finally
                {
                    if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NivnaV2 || SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NivnaV1)
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    else if (SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NativeV1 || SysCtrl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.NativeV2)
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    ActionClass.SettingChanges();
                    if (ResponseDrivingPortEvent != null)
                        ResponseDrivingPortEvent(this, new OneParamEventArg<MTEnum.PortNumberEnum>(drivingPort));
                }
            }
            get { return (MTEnum.PortNumberEnum)drivingPort; }
        }
        public virtual MTEnum.ResponseEnum ParamName
        {
            get { return paramName; }
        }
        public virtual String Label
        {
            set { label = value; }
            get { return label; }
        }
        public List<FloatComplex> DataBuffer
        {
            get { return DataInterface.DataBuffer; }
            set { DataInterface.DataBuffer = value; }
        }
        public virtual IRatioData DataInterface
        {
            set { dataInterface = value; }
            get { return dataInterface; }
        }
        #region ImagPi methods
        public FC ConvertRIToLinMagPhase(FC val)
        {
            FC conv = new FC();
            // Real holds the linear magnitude. The result keeps the FloatComplex type but no
            // longer holds real/imaginary parts.
            conv.Real = (float)NMathFunc.Sqrt(val.Real * val.Real + val.Imag * val.Imag);
            // The imaginary slot carries phase in degrees, from Atan2, so it lies in -180..180.
            // Example: 1 + 1i gives magnitude 1.414 and phase 45.
            conv.Imag = (float)((float)(180.0 / Math.PI) * NMathFunc.Atan2(val.Imag, val.Real));

            return conv;
        }
        public FC ConvertLinMagPhaseToRI(FC val)
        {
            FC conv = new FC();
            // Expects the Real slot as linear magnitude and the Imag slot as phase in degrees,
            // which is the layout ConvertRIToLinMagPhase produces. Example: 2 at 90 degrees gives
            // about 0 + 2i.
            float phaseInRad = (float)(val.Imag * (Math.PI / 180.0));
            conv.Real = val.Real * NMathFunc.Cos(phaseInRad);
            conv.Imag = val.Real * NMathFunc.Sin(phaseInRad);

            return conv;
        }
        #endregion
        /// <summary>
        /// Utility for access to the system wide Sampler BIAS setting.
        /// </summary>
        protected bool SamplerBounce
        {
            get
            {
                return SysCtrl.ChannelCollection[chanNum].SamplerBounce;
            }
        }
        /// <summary>
        /// Utility for access to determine if external test set is connected.
        /// </summary>
        protected bool ExtTestSetConnected
        {
            get
            {
                return SysConfig.IsExternalPortsTestSetOn;
            }
        }
        #region Testline configuration methods

        public virtual MTEnum.MeasureSweep SweepAssign
        {
            get { return this.sweepAssign; }
            set
            {
                this.sweepAssign = value;
            }
        }
        public virtual MTEnum.MeasureSweep MeasureSweep
        {
            get
            {
                MTEnum.MeasureSweep retSweepAssigned = MTEnum.MeasureSweep.ALPHA1_SWEEP;

                // Without sampler bounce and without an external test set every response uses the
                // first alpha sweep, whatever the numerator.
                if ((!SamplerBounce) && (!ExtTestSetConnected))
                {
                    retSweepAssigned = MTEnum.MeasureSweep.ALPHA1_SWEEP;
                }
                else
                {
                    // Numerator is read through the virtual getter, so a subclass override decides
                    // which sweep is chosen.
                    switch (this.Numerator)
                    {
                        case MTEnum.ParamDefEnum.AI:
                            retSweepAssigned = MTEnum.MeasureSweep.ALPHA1_SWEEP;
                            break;
                        case MTEnum.ParamDefEnum.BI:
                            retSweepAssigned = MTEnum.MeasureSweep.ALPHA2_SWEEP;
                            break;
                        case MTEnum.ParamDefEnum.AR1:
                            retSweepAssigned = MTEnum.MeasureSweep.REFERENCE1_SWEEP;
                            break;
                        case MTEnum.ParamDefEnum.AR2:
                            retSweepAssigned = MTEnum.MeasureSweep.REFERENCE2_SWEEP;
                            break;
                        case MTEnum.ParamDefEnum.Generator:
                            retSweepAssigned = MTEnum.MeasureSweep.ALPHA1_SWEEP;
                            break;
                        // Any other numerator falls to the sampler bias sweep only when bounce is
                        // on; with only the external test set on, it stays on the first alpha
                        // sweep.
                        default:
                            if (SamplerBounce == true)
                            {
                                retSweepAssigned = MTEnum.MeasureSweep.SAMPLER_BIAS;
                            }
                            else
                            {
                                retSweepAssigned = MTEnum.MeasureSweep.ALPHA1_SWEEP;
                            }
                            break;
                    }
                }

                return retSweepAssigned;
            }
        }
        #endregion
    }
}
