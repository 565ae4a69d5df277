/*
 * Exposes one DC value per measured point, either dc1 or dc2 depending on the numerator, as a
 * response driven from a single port. The numerator is fixed at construction and marked in the
 * driving port's BitField entry. Changing DrivingPort moves that mark, flags a
 * measurement-translation settings change and raises ResponseDrivingPortEvent. During
 * post-processing, DoPostProcessing decides whether this response takes part in the current pass.
 * CalculateResponse copies the raw values into DataBuffer, and CalculateResponseWAveraging blends
 * them into it.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
	internal class ExternalAnalogIn : Response, ISerializable
	{
		//--------------------------------------------------------------------------
		#region construction

        private ExternalAnalogIn(SerializationInfo info, StreamingContext context)
        {
            // A failure while reading BitField is swallowed and leaves the existing BitField in
            // place; the reads below are unguarded, so a missing key stops deserialization.
            try
            {
                this.BitField = (ResponseTableBitField[])info.GetValue("BitField", this.BitField.GetType());
            }
            catch (Exception e)
            {
            }
            drivingPort = (UInt32)info.GetValue("DrivingPort", this.drivingPort.GetType());
            denominator = (MTEnum.ParamDefEnum)info.GetValue("Denominator", this.denominator.GetType());
            numerator = (MTEnum.ParamDefEnum)info.GetValue("Numerator", this.numerator.GetType());
            paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", this.paramName.GetType());
            chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", this.chanNum.GetType());
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("BitField", this.BitField);
            info.AddValue("DrivingPort", this.drivingPort);
            info.AddValue("Denominator", this.denominator);
            info.AddValue("Numerator", this.numerator);
            info.AddValue("ParamName", this.ParamName);
            info.AddValue("ChanNum", this.chanNum);
        }

        public override event EventHandler ResponseDrivingPortEvent;
		public override event EventHandler ResponseReceiverPortEvent;

		/// <summary>
		/// constructor
		/// </summary>
		public ExternalAnalogIn(MTEnum.ChannelEnum chanNum, MTEnum.ParamDefEnum numer, MTEnum.ResponseEnum name, string label, IIApplicationAccessPoint chComponent)
            : base(chComponent)
        {
            // The numerator is set only here, because the Numerator setter ignores assignments;
            // the denominator is always Denominator_NONE.
            numerator = numer;
            denominator = MTEnum.ParamDefEnum.Denominator_NONE;
            drivingPort = 0;
		    // The driving port starts at index 0, so the numerator bit is marked in BitField[0];
		    // the DrivingPort setter later moves this mark.
		    BitField[(int)drivingPort].SetOn(numerator);
			paramName = name;
            // This goes through the overridden Label setter below, which discards the value; Label
            // reads back userDefinedLabel.
            Label = label;
			this.chanNum = chanNum;
		}
		#endregion construction


		//--------------------------------------------------------------------------
		#region accessors
		public override MTEnum.ParamDefEnum Numerator{get{return numerator;} set{}}
		public override MTEnum.ParamDefEnum Denominator{get{return denominator;} set{}}
		public override UInt32 DrivingPort
		{
			get{return drivingPort;}
			// The value is a zero-based port index, so the rejected values 2 and 3 are the third
			// and fourth ports named in the message.
			set 
			{
                try
                {
                    if (!SysConfig.IsExternalPortsTestSetOn)
                    {
                        if (value == 2 || value == 3)
                        {
                            throw new VNAException.VNAArgumentException(
                                VNAException.ExceptionEnum.InvalidPortError, 
                                "Invalid driving port.  Port 3 and Port 4 not allowed without multiport test set.", "Not Allowed.");
                        }
                    }

                    // The old port's entry is cleared before drivingPort changes, so only one
                    // BitField entry carries the numerator bit. If the exception above is thrown,
                    // these three lines are skipped and nothing moves.
                    BitField[(int)drivingPort].ClearField(); 
                    drivingPort = value;
                    BitField[(int)drivingPort].SetOn(numerator);
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    // trigger event.  
                    this.ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    // The finally block runs even when the port was rejected, so the settings
                    // change is flagged and the event fires with the unchanged drivingPort.
                    this.ActionClass.SettingChanges();

                    if (null != this.ResponseDrivingPortEvent)
                    {
                        this.ResponseDrivingPortEvent(this, new OneParamEventArg<UInt32>(drivingPort));
                    }
                }
			}
		}
		#endregion accessors

		/// <summary>
		/// Returns 1+0i for any numerator other than the two DC ones; otherwise reads dc1 or dc2 of
		/// point index from the TracePoints row for port.
		/// </summary>
		private CenterSpace.NMath.Core.FloatComplex GetFloatData(ChannelData channelData, int index, UInt32 port, MTEnum.ParamDefEnum param)
		{
			CenterSpace.NMath.Core.FloatComplex val = new CenterSpace.NMath.Core.FloatComplex(1, 0);
			switch (param) 
			{
				case MTEnum.ParamDefEnum.Numerator_DCPORT1:
					val = (CenterSpace.NMath.Core.FloatComplex)channelData.TracePoints[port][index].dc1;
					break;
				case MTEnum.ParamDefEnum.Numerator_DCPORT2:
					val = (CenterSpace.NMath.Core.FloatComplex)channelData.TracePoints[port][index].dc2;
					break;

			}
			return val;
		}

        /// <summary>
        /// Decides whether the DC type of the current pass covers this numerator. DC_Both always
        /// does and DC_Both_Off never does; DC_P1 and DC_P2 match only their own port's numerator,
        /// and any other type gives false.
        /// </summary>
        private bool ContainMeasurement(MTEnum.MTDC_Type type)
		{
			bool retVal = false;
			switch (type)
			{
                case MTEnum.MTDC_Type.DC_Both:
					retVal = true;
					break;
                case MTEnum.MTDC_Type.DC_Both_Off:
					retVal = false;
					break;
                case MTEnum.MTDC_Type.DC_P2:
					if (this.numerator == MTEnum.ParamDefEnum.Numerator_DCPORT2)
					{
						retVal = true;
					}
					break;
                case MTEnum.MTDC_Type.DC_P1:
					if (this.numerator == MTEnum.ParamDefEnum.Numerator_DCPORT1)
					{
						retVal = true;
					}
					break;
			}
			return retVal;
		}

        /// <summary>
        /// Both conditions must hold: the pass is driving this response's port, and its DC type
        /// covers the numerator.
        /// </summary>
        protected override bool DoPostProcessing(AC_MiddleTierPublic.IPostProcessingParam param)
        {
            bool doPp = false;

            if (this.drivingPort == param.CurrentDrivingPort && 
                this.ContainMeasurement(param.DCParam))
            {
                doPp = true;
            }
            return doPp;
        }

        public override void CalculateResponse()
		{

			AC_MiddleTierPublic.IPostProcessingParam param = ChannelComponents.PostProcessingParam;
			ChannelData chData = ChannelComponents.ChannelData;


            if (this.DoPostProcessing(param))
			{
				// turn on the port where this parameter is measured
				SetSweepingPort(DrivingPort);

				// The range StartIndex..StopIndex is inclusive, and each point overwrites
				// DataBuffer with no averaging.
				for (int i = param.StartIndex; i <= param.StopIndex; i++)
				{
					DataBuffer[i] = GetFloatData(chData, i, this.DrivingPort, this.Numerator);
				}
			}
		}

		public override void CalculateResponseWAveraging()
		{
			AC_MiddleTierPublic.IAveraging avg = ChannelComponents.AveragingControl;
			AC_MiddleTierPublic.IPostProcessingParam param = ChannelComponents.PostProcessingParam;
			ChannelData chData = ChannelComponents.ChannelData;

            if (this.DoPostProcessing(param))
			{
				// turn on the port where this parameter is measured
				SetSweepingPort(DrivingPort);

				// Averaging is done in linear-magnitude/phase form as (n*old + new)/(n+1), with n
				// = AveragingSweepCount. For example, with n = 3 the result is (3*old + new)/4,
				// and it is converted back to real/imaginary form before storing.
				for (int i = param.StartIndex; i <=  param.StopIndex; i++)
				{
					CenterSpace.NMath.Core.FloatComplex val = GetFloatData(chData, i, this.DrivingPort, this.Numerator);
					val = ConvertRIToLinMagPhase(val);
					CenterSpace.NMath.Core.FloatComplex avgVal = ConvertRIToLinMagPhase(DataBuffer[i]);
					avgVal = (float)avg.AveragingSweepCount*avgVal;
					avgVal = val + avgVal;
					avgVal = avgVal/(float)(avg.AveragingSweepCount+1);
					DataBuffer[i] = ConvertLinMagPhaseToRI(avgVal);
				}
			}
		}

		public override string Label
		{
			get
			{
				return userDefinedLabel; 	
			}
			set {}
		}

        internal override bool IsSpecialCombo()
        {
            return false;
        }
	}
}
