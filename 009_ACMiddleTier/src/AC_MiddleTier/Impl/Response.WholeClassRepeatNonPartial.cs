using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_Ham;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    abstract class Response: IResponse, IResponseSetting, ISerializable
    {
        #region Member Variables
        /// <summary>
        /// Bit fields to communicate to DSP.
        /// </summary>
        private ResponseTableBitField[] bitField;  

        /// <summary>
        /// For general information use.
        /// </summary>
        protected string label;

        /// <summary>
        /// reference to the data interface.  It could be pointing to data handler or simulator.
        /// </summary>
        protected IRatioData dataInterface;

        /// <summary>
        /// Contains the parameter name for ratio A/B
        /// </summary>
        protected ResponseEnum paramName;

        // User cannot specify def if the
        // parameter is a response type (ratio of mag/phase measurement)
        // This is really for channel 3 and 4 with the limited 4 receivers/engines
        /// <summary>
        /// Reference to the Application object of the channel.
        /// </summary>
        IIApplicationAccessPoint channelComponents;

        /// <summary>
        /// Numerator Parameter Definition.
        /// </summary>
        protected ParamDefEnum numerator;

        /// <summary>
        /// Second Receiver Parameter Definition.
        /// </summary>
        protected ParamDefEnum secondReceiver;

        /// <summary>
        /// Denominator Parameter Definition.
        /// </summary>
        protected ParamDefEnum denominator;

        /// <summary>
        /// Reference to the action class service.
        /// </summary>
        IIActionClass actionClass;

        /// <summary>
        /// The Magnitude/Phase Ratio Channel Enum.  Identifies to which
        /// channel a measurement parameter resides.
        /// </summary>
        protected ChannelEnum chanNum;

        /// <summary>
        /// The Sweep (if multiplex) that the response measurement should take place.
        /// </summary>
        protected MeasureSweep sweepAssign;

        /// <summary>
        /// Driving port for this measurement.
        /// 
        /// Channel 1 and 2 or Driving port that is currently active is always 
        /// the first port.
        /// Channel 3 and 4 Driving port refers to the actual test port enum.
        /// 
        /// </summary>
        protected PortNumberEnum drivingPort;
        #endregion

        /// <summary>
        /// Deserialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private Response(SerializationInfo info, StreamingContext context)
        {      
            try
            {
                // Field names here must match the keys written in GetObjectData; a renamed or
                // missing key makes GetValue throw.
                bitField = (ResponseTableBitField[])info.GetValue(
                    "BitField", typeof(ResponseTableBitField[]));
                drivingPort = (PortNumberEnum)info.GetValue(
                    "DrivingPort", this.drivingPort.GetType());
                denominator = (ParamDefEnum)info.GetValue(
                    "Denominator", this.denominator.GetType());
                numerator = (ParamDefEnum)info.GetValue(
                    "Numerator", this.numerator.GetType());
                paramName = (ResponseEnum)info.GetValue(
                    "ParamName", this.paramName.GetType());
                chanNum = (ChannelEnum)info.GetValue(
                    "ChanNum", this.chanNum.GetType());
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Response.", err);
                // Rethrowing with "throw err" restarts the stack trace at this line, so the event
                // log entry holds the original trace.
                throw err;
            }
        }
        
        /// <summary>
        /// Serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Label, the sweep assignment, the second receiver and the service references are
                // not written, so they hold defaults after deserialization and must be set again.
                info.AddValue("BitField", (object)this.BitField);
                info.AddValue("DrivingPort", (object)this.drivingPort);
                info.AddValue("Denominator", (object)this.denominator);
                info.AddValue("Numerator", (object)this.numerator);
                info.AddValue("ParamName", (object)this.ParamName);
                // ChanNum is passed without the object cast the other values use, which boxes to
                // the same stored value.
                info.AddValue("ChanNum", this.chanNum);
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Error in GetObjectData of Response.", err);
                // Rethrowing with "throw err" restarts the stack trace here; the event log entry
                // keeps the original.
                throw err;
            }
        }

        /// <summary>
        /// Action Class.
        /// </summary>
        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        /// <summary>
        /// Not used for Response, Numerator and Denominator fine.
        /// </summary>
        public virtual event System.EventHandler ResponseNumerEvent;

        /// <summary>
        /// Not used for Response, Numerator and Denominator fine.
        /// </summary>
        public virtual event System.EventHandler ResponseDenomEvent;

        /// <summary>
        /// Not used for Response, Numerator and Denominator fine.
        /// </summary>
        public virtual event System.EventHandler ResponseDrivingPortEvent;
        
        #region AbstractMethods
        internal abstract bool IsSpecialCombo();
        #endregion

        #region Constructor.
        /// <summary>
        /// Constructor.
        /// </summary>
        public Response()
        {
            // maximum number of engines, also maximum number of ports
            bitField = new ResponseTableBitField[4]; 
            // the maximum ports allowed with Extern Type Set.
	        for ( int i = 0; i < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal; i++ ) 
            { 
                // The array always has 4 entries, so a configured port count above 4 makes this
                // loop throw IndexOutOfRangeException; entries past the count keep their default
                // value.
                bitField[i].ClearField(); 
            }
        }
        #endregion

        #region Post Processing and Helper Functions
        /// <summary>
        /// property accessible only by inherited classes to this response.
        /// </summary>
        public IIApplicationAccessPoint ChannelComponents
        {
            set { this.channelComponents = value; }
            get { return this.channelComponents; }
        }

        /// <summary>
        /// Mask filed for DSP notification.
        /// </summary>
        public ResponseTableBitField[] BitField
        {
            get { return this.bitField; }
            set { this.bitField = value; }
        }

        /// <summary>
        /// Decide if we should calculate with averaging.
        /// </summary>
        /// <returns></returns>
        private bool ShouldCalculateWithAveraging()
        {
            bool shouldDo = false;
            IAveraging averageParam = this.ChannelComponents.AveragingControl;

            // Outside segmented sweep, point averaging alone decides; in segmented mode it also
            // needs the active sweep type to be Linear.
            if (!this.ChannelComponents.ApplicationConfiguration.IsSegmentedSweepMode)
            {
                if (averageParam.AveragingIsOn
                    && averageParam.Type == AveragingTypeEnum.Point)
                {
                    shouldDo = true; 
                }
            }
            else if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Linear
                    && averageParam.AveragingIsOn
                    && averageParam.Type == AveragingTypeEnum.Point)
            {
                // Sweep Averaging should only happen after completion of
                // the active segmented sweep channel, since it is only calculated
                // then read out.  No need to post process when there are no new rawdata's
                shouldDo = true;
            }
            return shouldDo;
        }

        /// <summary>
        /// This function should be called to determine whether to invoke post processing  
        /// through calculate response.
        /// Conditions to do post processing
        ///     1. Measurement Driving Port and Ready drivingPort match for CH 1/2 "depending on the option Chan 3/4".
        ///         For 8720, If all measurement bits are turned on for the driving port, do post processing.
        ///     3. SweepConversion flag for the port is valid.
        ///     4. Response (not applicable to Stim) type.
        /// </summary>
        /// <param name="param">The Post Processing Param Collection</param>
        /// <returns>true to do the post process.</returns>
        protected virtual bool DoPostProcessing(IPostProcessingParam param)
        {
            // Step 1, step 2.
            // We want to do system post processing if any measurement driving port
            // matches the currently active drivingPort or its mate.
            bool canPostProcess = false;
            // Data for the mate of the current driving port also counts, so a response on either
            // port of the pair can be processed.
            if (this.drivingPort == param.CurrentDrivingPort
                || this.drivingPort == param.CurrentDrivingPortMate)
            {
                ResponseTableBitField bit = new ResponseTableBitField(param.MeasBit);
                // Post processing needs every receiver bit in MeasBit to be set in this response's
                // mask for its driving port; a partial overlap is not enough.
                if (bit.AllOn(this.BitField[(int)drivingPort].Mask))
                {
                    canPostProcess = true;
                }
            }
         
            if (canPostProcess)
            {
                SweepConversionType sweepConversion = SweepConversionType.NONE;                
                // Mixer Calibration.
                // Check for Mixer Calibration Sweep Type first, this impacts how things are read.
                if (this.ChannelComponents.TrCalibrator.CalStatus
                    && this.ChannelComponents.TrCalibrator.ExistingCal.IsMixerCalType)
                {
                    // check whether the current calibration requires this parameter to be
                    // measured in this way, and returns the Sweep Type that this parameter
                    // should be measured in.
                    if(HelperFunctions.CheckIfMeasurementRequireForMixerCalAndGetSweepConversionNeeded(
                        this, this.ChannelComponents.TrCalibrator, ref sweepConversion))
                    {
                        // this is what the application is looking for.
                        if (sweepConversion == param.SweepConversion || SystemControl.Instance.IsSimulationMode)
                        {
                            canPostProcess = true;
                        }
                        else
                        {
                            canPostProcess = false;
                        }
                    }
                    // if the mixer conversion type is needed for this parameter, but this response was already
                    // measured with mixer conversion.
                    else if(param.SweepConversion != SweepConversionType.NONE)
                    {
                        canPostProcess = false;
                    }
                }
                else if (param.SweepConversion != SweepConversionType.NONE)
                {
                    canPostProcess = false;
                }
            }
            return canPostProcess;
        }
        #endregion

        #region IResponse Interface Implementation
        /// <summary>
        /// this function is supposed to connect to the Response Parameter in post processing 
        /// calculation,  A small amount of code will be duplicated.  This provides a clean 
        /// abstraction to type of calculation supported.
        /// </summary>
        public virtual void Calculate()
        {
            IAveraging averageParam = this.ChannelComponents.AveragingControl;
            // right now, point average is the only thing started by point by point.
            if (this.ShouldCalculateWithAveraging())
            {
                this.CalculateResponseWAveraging();
            }
            else
            { 
                this.CalculateResponse();
            }
        }

        /// <summary>
        /// when data average control is turned off, call CalculateResponse to 
        /// generate display ready data.
        /// </summary>
        public virtual void CalculateResponse()
        {
            IPostProcessingParam param = this.ChannelComponents.PostProcessingParam;
            int startIndex = param.StartIndex;
            int stopIndex = param.StopIndex;
            // The range runs from StartIndex to StopIndex inclusive; when start is greater than
            // stop, no points are processed.
            for (int i = startIndex; i <= stopIndex; i++)
            {
            }
        }

        /// <summary>
        /// when data average control is turned on, call CalculateResponse to 
        /// generate display ready data.
        /// </summary>
        public virtual void CalculateResponseWAveraging()
        {
            IPostProcessingParam param = this.ChannelComponents.PostProcessingParam;
            int startIndex = param.StartIndex;
            int stopIndex = param.StopIndex;
            // The bounds are inclusive, matching CalculateResponse.
            for (int i = startIndex; i <= stopIndex; i++)
            {
            }
        }

        /// <summary>
        /// The parameter that controls the post processing technique.
        /// </summary>
        public IAveraging Averaging
        {
            get { return this.ChannelComponents.AveragingControl; }
        }

        /// <summary>
        /// Gets the channel this response belongs to.
        /// </summary>
        private IChannel GetActiveChannel
        {
            // The channel is looked up by chanNum on every call, so it follows whatever channel
            // the collection holds at that moment.
            get { return SystemControl.Instance.ChannelCollection[this.chanNum]; }
        }

        /// <summary>
        /// Helper Function to see if this applicaiton contains ratio type of measurement.
        /// 8720 response have ratio type of measurement in all cases.
        /// </summary>
        /// <returns></returns>
        internal bool IsRatio()
        {
            bool isRatio = true;
            // A Stimulus value on either side means this is not a ratio.
            if (this.numerator == ParamDefEnum.Stimulus
                || this.denominator == ParamDefEnum.Stimulus)
            {
                isRatio = false;
            }
            return isRatio;
        }

        /// <summary>
        /// helper function to invert the phase data.
        /// </summary>
        /// <param name="val"></param>
        internal void InvertPhaseIfNeeded(ref FloatComplex val, int index)
        {
            IApplication currentApp = this.GetActiveChannel.CurrentApplication;
            if (currentApp.PhaseInversionApplied)
            {
                // See if the phase should be inverted.
                bool inversionOn = true;
                // Inversion Setting.
                // This is not necessary for non-network analyzer measurement.
                if (currentApp.AppConfigType == AppConfigType.Hybrid) 
                {
                    // The test set is read from the active channel, not from this response's own
                    // channel, so the two can differ when another channel is active.
                    ITestSetControl testSet = SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.TestSet;
                    // Only when the hardware reports MMWave panorama without panorama does the
                    // break-frequency test get skipped, leaving inversion on for every point.
                    if (testSet.IsMMWavePanorama && !testSet.IsPanorama)
                    {
                        // we are in the STIM mode.
                        // MMWave panorama hardware should be calibrated before to
                        // get the proper display of data.
                        // It is causing conflicts.
                        inversionOn = true;
                    }
                    else
                    {
                        double bbbreak = currentApp.TestSet.BBBreakFreq;
                        // The frequency is looked up through FrequencyIndexes, so index is a
                        // position in the processed point list, not a raw frequency slot; entry 0
                        // is the first point of this sweep.
                        double currFreq = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[index]];
                        double firstFreq = ChannelComponents.FrequencyList[ChannelComponents.FrequencyIndexes[0]];
                        // A sweep whose first point sits exactly on the break frequency keeps
                        // inversion on; any other point at or below the break turns it off, and
                        // points above it keep it on.
                        if (currFreq == bbbreak && currFreq == firstFreq)
                        {
                            // on insertion loss cal, always NA first.
                            // to prevent affect on NA mode from inverting phase,
                            // Inversion is turned off right after any Non or internal sources with folded mode or hybrid mode.
                            // Normal sweep can start from below of folded frequency, this is for sweeping
                            // thru folded frequency in normal mode.
                            inversionOn = true;
                        }
                        else if (currFreq <= bbbreak)
                        {
                            inversionOn = false;
                        }
                    }                    
                }

                // See if the return value should be inverted
                if (this.IsRatio())
                {
                    if (inversionOn)
                    {
                        // Negating the imaginary part conjugates the value: magnitude is unchanged
                        // and the phase changes sign, e.g. 3+4i becomes 3-4i. Non-ratio responses
                        // (a Stimulus numerator or denominator) are never conjugated.
                        val.Imag = -val.Imag;
                    }
                }
            }
        }

        #endregion

        #region Property Implementation
        /// <summary>
        /// Numerator Parameter of this Measurement.
        /// </summary>
        public virtual ParamDefEnum Numerator
        {
            get { return this.numerator; }
            set
            {
                try
                {
                    // The old numerator's bit is cleared before the new one is set, so the mask
                    // tracks exactly the current numerator and denominator. If both share a
                    // receiver, clearing one clears the shared bit as well.
                    this.bitField[(int)drivingPort].SetOff(numerator);
                    numerator = value;
                    this.bitField[(int)drivingPort].SetOn(numerator);
                }
                finally
                {
                    // The finally block always raises the DSP translation flag and the event, even
                    // when the mask update throws, so the DSP config is refreshed in every case.
                    this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();

                    if (this.ResponseNumerEvent != null)
                    {
                        this.ResponseNumerEvent(this,
                            new OneParamEventArg<ParamDefEnum>(
                            this.numerator));
                    }
                }
            }
        }

        /// <summary>
        /// Denominator Parameter of this Measurement.
        /// </summary>
        public virtual ParamDefEnum Denominator
        {
            get { return this.denominator; }
            set 
            {
                try
                {
                    // Same order as Numerator: clear the old bit, store the value, set the new
                    // bit, all on the current driving port.
                    this.bitField[(int)drivingPort].SetOff(denominator);
                    denominator = value;
                    this.bitField[(int)drivingPort].SetOn(denominator);
                }
                finally
                {
                    this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();

                    if (this.ResponseDenomEvent != null)
                    {
                        this.ResponseDenomEvent(
                            this, 
                            new OneParamEventArg<ParamDefEnum>(this.denominator));
                    }
                }
            }
        }

        /// <summary>
        /// For DSP setup purpose only
        /// 1. Parameter is the driving port for both numerator and denominator 
        /// at this point.
        /// </summary>
        public virtual PortNumberEnum DrivingPort
        {
            get { return this.drivingPort; }
            set
            {
                try
                {
                    // The whole mask of the old port is cleared, then only numerator and
                    // denominator are set on the new port, so each response keeps bits on one port
                    // only.
                    this.BitField[(int)drivingPort].ClearField();
                    this.drivingPort = value;
                    // drivingPort is cast to an index into a 4-entry array, so its values must
                    // stay within 0 to 3.
                    this.BitField[(int)drivingPort].SetOn(numerator);
                    this.BitField[(int)drivingPort].SetOn(denominator);
                }
                finally
                {
                    this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();
                    if (this.ResponseDrivingPortEvent != null)
                    {
                        this.ResponseDrivingPortEvent(this,
                            new OneParamEventArg<PortNumberEnum>(this.drivingPort));
                    }
                }
            }
        }


        /// <summary>
        /// The Parameter Name of the Ratio Parameter.
        /// </summary>
        public virtual ResponseEnum ParamName
        {
            get { return paramName; }
        }

        /// <summary>
        /// Gets or Sets the General Label associated with this response
        /// </summary>
        public virtual string Label
        {
            get { return label; }
            set { label = value; }
        }

        /// <summary>
        /// Gets or sets the buffer data for this.
        /// </summary>
        public List<FloatComplex> DataBuffer
        {
            get { return this.DataInterface.DataBuffer; }
            set { this.DataInterface.DataBuffer = value; }
        }

        /// <summary>
        /// Gets or sets the data interface for this response object.
        /// </summary>
        public virtual IRatioData DataInterface
        {
            get { return dataInterface; }
            set { dataInterface = value; }
        }

        /// <summary>
        /// Converts a Complex value to a linear magnitude phase (degrees) complex value.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public FloatComplex ConvertRIToLinMagPhase(FloatComplex val)
        {
            FloatComplex returnVal;
            // Magnitude comes from sqrt(re*re + im*im); example: 3+4i gives 5.
            returnVal.Real = NMathFunctions.Sqrt(val.Real * val.Real +
                val.Imag * val.Imag);
            // 57.29578 is 180 divided by pi, which turns radians into degrees; the phase lies in
            // the range -180 to 180. Example: 0+1i becomes magnitude 1, phase 90.
            returnVal.Imag = 57.29578f * NMathFunctions.Atan2(val.Imag, val.Real);
            return returnVal;
        }

        /// <summary>
        /// Converts Linear MP (phase in degree) to real imag complex
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public FloatComplex ConvertLinMagPhaseToRI(FloatComplex val)
        {
            FloatComplex returnVal;
            // val.Imag is in degree
            float angle = (float)(val.Imag * (Math.PI / 180.0));
            returnVal.Real = (val.Real * NMathFunctions.Cos(angle));
            returnVal.Imag = (val.Real * NMathFunctions.Sin(angle));
            return returnVal;
        }
        #endregion

        #region Properties Called very Often Interfaces
        /// <summary>
        /// gets the pointer to samplerbounce info
        /// </summary>
        protected bool SamplerBounce
        {
            get { return SystemControl.Instance.ChannelCollection[this.chanNum].SamplerBounce; }
        }

        /// <summary>
        /// gets the pointer to external test set.
        /// </summary>
        protected bool ExtTestSetConnected
        {
            get { return SystemControl.Instance.Configuration.IsExternalPortsTestSetOn; }
        }

        /// <summary>
        /// gets or sets sweep assign. 
        /// </summary>
        public virtual MeasureSweep SweepAssign
        {
            get { return sweepAssign; }
            set { sweepAssign = value; }
        }

        /// <summary>
        /// gets the measure sweep for the numerator of the response calculation.
        /// </summary>
        public virtual MeasureSweep MeasureSweep
        {
            get
            {
                MeasureSweep sweep;
                // Without sampler bounce and with no external test set, every numerator maps to
                // None.
                if (!this.SamplerBounce && !this.ExtTestSetConnected)
                {
                    // Without sampler bounce, cannot assign sweep 
                    // to any receiver other than Test Port Receiver
                    sweep = MeasureSweep.None;
                    return sweep;
                }

                switch (this.numerator)
                {
                    // Test1 is the base port receiver, so it needs no extra sweep stage.
                    case ParamDefEnum.Test1: // just to be safe.
                        sweep = MeasureSweep.None;
                        break;
                    case ParamDefEnum.Test2:
                        sweep = MeasureSweep.Stage2;
                        break;
                    case ParamDefEnum.Test3:
                        sweep = MeasureSweep.Stage3;
                        break;
                    case ParamDefEnum.Test4:
                        sweep = MeasureSweep.Stage4;
                        break;
                    case ParamDefEnum.Stimulus:
                        sweep = MeasureSweep.None;
                        break;
                    default:
                        // SamplerBounce is returned only for numerators other than the Test and
                        // Stimulus ones, and only when bounce is on; with just an external test
                        // set those numerators get None.
                        if (this.SamplerBounce)
                        {
                            sweep = MeasureSweep.SamplerBounce;
                        }
                        else
                        {
                            sweep = MeasureSweep.None;
                        }
                        break;
                }

                return sweep;
            }            
        }
        #endregion
    }
}
