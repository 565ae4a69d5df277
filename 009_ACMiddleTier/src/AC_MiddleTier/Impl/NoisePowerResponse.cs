/*
 * Produces a noise power trace from one raw receiver reading per point, selected by the numerator
 * parameter on the driving port. Numerator, Denominator and DrivingPort setters validate their
 * input against the external test set configuration. They then keep the per-port BitField in step,
 * flag a DSP measurement reconfiguration and raise their own events. CalculateResponse copies raw
 * samples into the data buffer, while CalculateResponseWAveraging blends each new sample into the
 * stored one as a running average. UpdateAppropriateNumerator picks the numerator from the active
 * noise figure's receiver channel and the configuration of the trace chosen by SetTraceNum.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using System.Threading;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class NoisePowerResponse : Response, ISerializable
    {
        /// <summary>
        /// Backing delegate for ResponseNumerEvent, invoked directly by the Numerator setter.
        /// </summary>
        private EventHandler responseNumerHandler;
        public override event EventHandler ResponseNumerEvent
		{
			// Lock-free subscribe: builds the combined delegate and swaps it in only if the field
			// still holds the value it was read from. If another thread changed it in between, the
			// loop retries with the newer value, so no subscription is lost.
			add
			{
				EventHandler originalValue = responseNumerHandler;
				EventHandler comparand;
				do
				{
					comparand = originalValue;
					EventHandler value_2 = (EventHandler)Delegate.Combine(comparand, value);
					originalValue = Interlocked.CompareExchange(ref responseNumerHandler, value_2, comparand);
				}
				while (((object)originalValue != (object)comparand));
			}
			// Same compare-and-swap retry loop as add, using Delegate.Remove instead of Combine.
			remove
			{
				EventHandler originalValue = responseNumerHandler;
				EventHandler comparand;
				do
				{
					comparand = originalValue;
					EventHandler value_2 = (EventHandler)Delegate.Remove(comparand, value);
					originalValue = Interlocked.CompareExchange(ref responseNumerHandler, value_2, comparand);
				}
				while (((object)originalValue != (object)comparand));
			}
		}
        
        /// <summary>
        /// Backing delegate for ResponseDenomEvent, using the same compare-and-swap add and remove
        /// pattern.
        /// </summary>
        private EventHandler responseDenomHandler;
        public override event EventHandler ResponseDenomEvent
		{
			add
			{
				EventHandler originalValue = responseDenomHandler;
				EventHandler comparand;
				do
				{
					comparand = originalValue;
					EventHandler value_2 = (EventHandler)Delegate.Combine(comparand, value);
					originalValue = Interlocked.CompareExchange(ref responseDenomHandler, value_2, comparand);
				}
				while (((object)originalValue != (object)comparand));
			}
			remove
			{
				EventHandler originalValue = responseDenomHandler;
				EventHandler comparand;
				do
				{
					comparand = originalValue;
					EventHandler value_2 = (EventHandler)Delegate.Remove(comparand, value);
					originalValue = Interlocked.CompareExchange(ref responseDenomHandler, value_2, comparand);
				}
				while (((object)originalValue != (object)comparand));
			}
		}
        
        /// <summary>
        /// Backing delegate for ResponseDrivingPortEvent, using the same compare-and-swap add and
        /// remove pattern.
        /// </summary>
        private EventHandler responseDrivingPortHandler;
        public override event EventHandler ResponseDrivingPortEvent
		{
			add
			{
				EventHandler originalValue = responseDrivingPortHandler;
				EventHandler comparand;
				do
				{
					comparand = originalValue;
					EventHandler value_2 = (EventHandler)Delegate.Combine(comparand, value);
					originalValue = Interlocked.CompareExchange(ref responseDrivingPortHandler, value_2, comparand);
				}
				while (((object)originalValue != (object)comparand));
			}
			remove
			{
				EventHandler originalValue = responseDrivingPortHandler;
				EventHandler comparand;
				do
				{
					comparand = originalValue;
					EventHandler value_2 = (EventHandler)Delegate.Remove(comparand, value);
					originalValue = Interlocked.CompareExchange(ref responseDrivingPortHandler, value_2, comparand);
				}
				while (((object)originalValue != (object)comparand));
			}
		}
        
        /// <summary>
        /// Selects which trace's NoiseFigureResponseConfiguration UpdateAppropriateNumerator
        /// consults in the B3B4 case.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TraceEnum traceNum = TraceEnum.Trace_1_t16_h0;

        public void SetTraceNum(AC_MiddleTierPublic.MTEnum.TraceEnum value)
        {
            traceNum = value;
        }

        /// <summary>
        /// Reads back exactly the six keys written by GetObjectData; adding a field to one method
        /// without the other breaks round trips.
        /// </summary>
        private NoisePowerResponse(SerializationInfo info, StreamingContext context)
        {
            BitField = (ResponseTableBitField[])(info.GetValue("BitField", BitField.GetType()));
			drivingPort = (PortNumberEnum)(info.GetValue("DrivingPort", drivingPort.GetType()));
			denominator = (ParamDefEnum)info.GetValue("Denominator", denominator.GetType());
			numerator = (ParamDefEnum)info.GetValue("Numerator", numerator.GetType());
			paramName = (ResponseEnum)info.GetValue("ParamName", paramName.GetType());
			chanNum = (ChannelEnum)info.GetValue("ChanNum", chanNum.GetType());
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // BitField is stored as a whole, so the per-port numerator and denominator bits
            // survive serialization with the rest of the state.
            info.AddValue("BitField", (object)BitField);
			info.AddValue("DrivingPort", (object)drivingPort);
			info.AddValue("Denominator", (object)denominator);
			info.AddValue("Numerator", (object)numerator);
			info.AddValue("ParamName", (object)ParamName);
			info.AddValue("ChanNum", (object)chanNum);
        }

        /// <summary>
        /// Starts with no denominator on Port_01, so only the numerator bit is set in that port's
        /// field.
        /// </summary>
        public NoisePowerResponse(ChannelEnum chanNum, ParamDefEnum numer)
        {
            this.numerator = numer;

            this.denominator = ParamDefEnum.NONE;
            this.drivingPort = PortNumberEnum.Port_01;
            this.paramName = ResponseEnum.NoisePower;

            //clear all ports
            this.BitField[0].ClearField();
            // Both fields are cleared first so the single SetOn below leaves exactly one parameter
            // bit set.
            this.BitField[1].ClearField();

            this.BitField[(int)this.drivingPort].SetOn(this.numerator);
            this.BitField[(int)this.drivingPort].SetOff(this.denominator);

            this.Label = "NoisePower";

            this.chanNum = chanNum;
        }

        public override ParamDefEnum Numerator
        {
			get
			{
                return this.numerator;
			}
			// Validation can throw, but the finally block still flags the reconfiguration and
			// raises the event, reporting the unchanged numerator in that case.
			set
			{
                try
                {
                    if (!ValidateDenominatorAndNumerator(value))
                    {
                        throw new VNAArgumentException(
                            ExceptionEnum.MTExitWithError,
                            "Invalid entry without multiport test set.",
                            "Not Allowed.");
                    }

                    // The old bit is kept when it is shared with the denominator. Example: with
                    // both set to FwdA_1_Ratio, changing the numerator to FwdA_2_Ratio leaves
                    // FwdA_1_Ratio on for the denominator.
                    if (this.numerator != ParamDefEnum.NONE && this.numerator != this.denominator)
                    {
                        this.BitField[(int)this.drivingPort].SetOff(this.numerator);
                    }

                    this.numerator = value;

                    if (value != ParamDefEnum.NONE)
                    {
                        this.BitField[(int)this.drivingPort].SetOn(this.numerator);
                    }
                }
                finally
                {
                    // The finally block runs in this order: mark the DSP measurement translation
                    // config for update, report the setting change, then notify numerator
                    // subscribers.
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();
                    if (responseNumerHandler != null)
                        { responseNumerHandler(this, new OneParamEventArg<ParamDefEnum>(this.numerator)); }
                }

			}
		}

        /// <summary>
        /// Without the external ports test set, the four parameters that GetFloatData maps to the
        /// a3, a4, b3 and b4 readings are rejected. Every other value, including NONE, passes, and
        /// with the test set on every value passes.
        /// </summary>
        private bool ValidateDenominatorAndNumerator(ParamDefEnum val)
        {
            bool result = true;

            if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                switch (val)
                {
                    case ParamDefEnum.FwdR_4_Ratio:
                    case ParamDefEnum.FwdR_3_Ratio:
                    case ParamDefEnum.FwdB_1_Ratio:
                    case ParamDefEnum.FwdB_2_Ratio:
                        result = false;
                        break;
                    default:
                        result = true;
                        break;
                }
            }

            return result;

        }

        public override ParamDefEnum Denominator
        {
			get
			{
                return this.denominator;
			}
			// Mirrors the Numerator setter with the roles swapped: the old denominator bit is kept
			// if the numerator uses it. The event and reconfiguration flag fire even when
			// validation throws.
			set
			{
                try
                {
                    try
                    {
                        if (!ValidateDenominatorAndNumerator(value))
                        {
                            throw new VNAArgumentException(
                                ExceptionEnum.MTExitWithError,
                                "Invalid entry without multiport test set.",
                                "Not Allowed.");
                        }

                        if (this.denominator != ParamDefEnum.NONE && this.denominator != this.numerator)
                        {
                            this.BitField[(int)this.drivingPort].SetOff(this.denominator);
                        }

                        this.denominator = value;

                        if (value != ParamDefEnum.NONE)
                        {
                            this.BitField[(int)this.drivingPort].SetOn(this.denominator);
                        }
                    }
                    catch (VNAArgumentException ex)
                    {
                        throw ex;
                    }
                }
                finally
                {
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();
                    if (responseDenomHandler != null)
                        { responseDenomHandler(this, new OneParamEventArg<ParamDefEnum>(this.denominator)); }
                }
			}
		}

        /// <summary>
        /// Moving the port clears the old port's whole field and re-sets the numerator and
        /// denominator bits on the new one, so at any time only the driving port carries bits.
        /// </summary>
        public override PortNumberEnum DrivingPort
        {
			get
			{
                return drivingPort; 
			}
			set
			{
                try
                {
                    try
                    {
                        // Ports 3 and 4 are refused without the test set. Because this check comes
                        // before any BitField change, a refused value leaves the fields and port
                        // untouched.
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            if (value == PortNumberEnum.Port_03 || value == PortNumberEnum.Port_04)
                            {
                                throw new VNAArgumentException(
                                    ExceptionEnum.MTExitWithError, 
                                    "Invalid driving port.  Port 3 and Port 4 not allowed without multiport test set.",
                                    "Not Allowed.");
                            }
                        }
                        this.BitField[(int)this.drivingPort].ClearField();
                        this.drivingPort = value;
                        if (this.numerator != ParamDefEnum.NONE)
                        {
                            this.BitField[(int)this.drivingPort].SetOn(Numerator);
                        }
                        if (this.denominator != ParamDefEnum.NONE)
                        {
                            this.BitField[(int)this.drivingPort].SetOn(this.denominator);
                        }

                    }
                    catch (VNAArgumentException ex)
                    {
                        throw ex;
                    }
                }
                finally
                {
                    // Runs even after a refused port, so subscribers then receive the port that is
                    // still in effect.
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();
                    if (responseDrivingPortHandler != null)
                        { responseDrivingPortHandler(this, new OneParamEventArg<PortNumberEnum>(drivingPort)); }
                }
			}
		}

        /// <summary>
        /// Maps each parameter to one raw receiver wave of the given port and point. NONE yields
        /// OneComplex, and any parameter not listed keeps the initial 1 + 0i.
        /// </summary>
        private FloatComplex GetFloatData(ChannelData channelData, int index, 
			PortNumberEnum port, ParamDefEnum param)
		{
            FloatComplex fc = new FloatComplex(1f, 0f);

            switch (param)
            {
					case ParamDefEnum.FwdA_1_Ratio:
					fc = channelData.TracePoints[port][index].a1;
					break;
					case ParamDefEnum.FwdA_2_Ratio:
					fc = channelData.TracePoints[port][index].a2;
					break;
					case ParamDefEnum.FwdR_4_Ratio:
					fc = channelData.TracePoints[port][index].a3;
					break;
					case ParamDefEnum.FwdR_3_Ratio:
					fc = channelData.TracePoints[port][index].a4;
					break;
					case ParamDefEnum.FwdR_1_Ratio:
					fc = channelData.TracePoints[port][index].b1;
					break;
					case ParamDefEnum.FwdR_2_Ratio:
					fc = channelData.TracePoints[port][index].b2;
					break;
					case ParamDefEnum.FwdB_1_Ratio:
					fc = channelData.TracePoints[port][index].b3;
					break;
					case ParamDefEnum.FwdB_2_Ratio:
					fc = channelData.TracePoints[port][index].b4;
					break;
                    case ParamDefEnum.NONE:
                    fc = IntMTConstants.OneComplex;
                    break;
            }

			// In simulation mode only the real part is made non-negative; the imaginary part is
			// passed through unchanged.
			if (SystemControl.Instance.IsSimulationMode)
			{
                fc.Real = NMathFunctions.Abs(fc.Real);
			}

			return fc;
		}


        /// <summary>
        /// Stores the raw complex sample for each point from StartIndex to StopIndex inclusive,
        /// replacing whatever the buffer held.
        /// </summary>
        public override void CalculateResponse()
        {
            FloatComplex resultIQ;

            IPostProcessingParam popParam = this.ChannelComponents.PostProcessingParam;
            ChannelData channelData = this.ChannelComponents.ChannelData;

            if (this.DoPostProcessing(popParam))
            {

                SystemControl.Instance.SweepingPort = this.DrivingPort;

                for (int i = popParam.StartIndex; i <= popParam.StopIndex; i++)
                {
                    resultIQ = this.GetFloatData(channelData, i, this.DrivingPort, this.Numerator);

                    this.DataBuffer[i] = resultIQ;
                }
            }
        }

        /// <summary>
        /// Assigns the numerator field directly rather than through the Numerator property, so no
        /// BitField update, reconfiguration flag or event happens here.
        /// </summary>
        public void UpdateAppropriateNumerator()
        {
            // Needs the channel at chanNum to have an active noise figure, because its device
            // characterization is read unconditionally below.
            IAbstractNoiseFigure nf = SystemControl.Instance.ChannelCollection[this.chanNum].TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure;
            if (!SystemControl.Instance.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn) this.numerator = ParamDefEnum.FwdB_2_Ratio;
                else this.numerator = ParamDefEnum.FwdR_2_Ratio;
            }
            // A1A2 selects FwdR_1_Ratio. B3 and any unlisted channel select FwdB_2_Ratio with the
            // test set, or FwdR_2_Ratio without it. B3B4 defers to the trace configuration.
            switch (nf.GetDeviceCharacterization().ReceiverChannel)
            {
                case DiffNoiseFigureRcvrChannelEnum.A1A2: this.numerator = ParamDefEnum.FwdR_1_Ratio; break;
                case DiffNoiseFigureRcvrChannelEnum.B3:
                default:
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn) this.numerator = ParamDefEnum.FwdB_2_Ratio;
                    else this.numerator = ParamDefEnum.FwdR_2_Ratio;
                    break;
                case DiffNoiseFigureRcvrChannelEnum.B3B4:
                    // Uses the trace selected by traceNum. DUTSrcPort further depends on the
                    // 4-port DUT calibration method: BDifferential gives FwdR_2_Ratio, otherwise
                    // FwdB_1_Ratio.
                    switch (this.ChannelComponents.TraceCollection[this.traceNum].NoiseFigureResponseConfiguration)
                    {
                        case NoiseFigureResponseConfigurationEnum.Source: this.numerator = ParamDefEnum.FwdR_1_Ratio; break;
                        case NoiseFigureResponseConfigurationEnum.DUTSrcPort: if (this.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.DiffNFMethod == DiffNoiseFigureCalMethod.BDifferential) this.numerator = ParamDefEnum.FwdR_2_Ratio; else this.numerator = ParamDefEnum.FwdB_1_Ratio; break;
                        case NoiseFigureResponseConfigurationEnum.NoiseFigure: this.numerator = ParamDefEnum.FwdB_2_Ratio; break;
                        default: this.numerator = ParamDefEnum.FwdR_2_Ratio; break;
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Blends each new sample into the buffered value instead of overwriting it, working on
        /// both values after conversion to linear magnitude and phase.
        /// </summary>
        public override void CalculateResponseWAveraging()
        {
            FloatComplex resultIQ;
            FloatComplex floatComplexA;
            FloatComplex complexDataBufA;

            IAveraging avg = this.ChannelComponents.AveragingControl;
            IPostProcessingParam popParam = this.ChannelComponents.PostProcessingParam;
            ChannelData channelData = this.ChannelComponents.ChannelData;

            if (this.DoPostProcessing(popParam))
            {
                SystemControl.Instance.SweepingPort = this.DrivingPort;

                // The current value of DataBuffer[i] serves as the previous average, so the buffer
                // must hold the result of the earlier sweeps when this runs.
                for (int i = popParam.StartIndex; i <= popParam.StopIndex; i++)
                {
                    resultIQ = this.GetFloatData(channelData, i, this.DrivingPort, this.Numerator);


                    //convert from Real/Imaginary to LIN MAG & Phase
                    floatComplexA = this.ConvertRIToLinMagPhase( resultIQ);

                    //get previous averaging data and convert to LIN MAG & Phase
                    complexDataBufA = this.ConvertRIToLinMagPhase( this.DataBuffer[i]);

                    //averaging:
                    complexDataBufA = (((float)avg.AveragingSweepCount * complexDataBufA) + floatComplexA)
                        / ((float)(avg.AveragingSweepCount + 1));

                    // Running mean with n = AveragingSweepCount: (n * old + new) / (n + 1).
                    // Example: n = 3, old magnitude 2, new magnitude 6 gives (6 + 6) / 4 = 3. With
                    // n = 0 the new sample replaces the buffer outright. The result is converted
                    // back to real/imaginary before storing.
                    this.DataBuffer[i] = this.ConvertLinMagPhaseToRI( complexDataBufA);

                }
            }
        }

        /// <summary>
        /// Plain pass-through to the label field, which the constructor sets to "NoisePower".
        /// </summary>
        public override string Label
        {
            get { return this.label; }
            set { this.label = value; }
        }

        /// <summary>
        /// Always reports false for this response type.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            bool flag = false;

            return flag;
        }
    }
}
