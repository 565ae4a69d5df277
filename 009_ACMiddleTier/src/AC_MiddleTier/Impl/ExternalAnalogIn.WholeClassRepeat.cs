/*
 * Builds a trace from one external DC analog input reading per point. The numerator is that DC
 * input and the denominator is fixed off. The constructor marks the numerator in the BitField
 * entry of its driving port. The DrivingPort setter moves that mark and flags the DSP channel
 * configuration for resending. During a sweep, DoPostProcessing gates both CalculateResponse and
 * CalculateResponseWAveraging, so DataBuffer from StartIndex to StopIndex is written only when the
 * current driving port matches and the DC mode covers this input. Serialization stores six named
 * entries, which the private constructor reads back by the same names.
 */
using System;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    #region Ind Receiver Response Classes
    /// <summary>
    /// External analog in trace.
    /// </summary>
    [Serializable()]
    internal class ExternalAnalogIn : Response, ISerializable
    {
        /// <summary>
        /// Reads back the six entries that GetObjectData writes, name for name;
        /// SerializationInfo.GetValue throws if an entry is missing, so every name has to be
        /// present in the stored data.
        /// </summary>
        private ExternalAnalogIn(SerializationInfo info, StreamingContext context)
        {
            BitField = (ResponseTableBitField[])info.GetValue("BitField", BitField.GetType());
            drivingPort = (MTEnum.PortNumberEnum)info.GetValue("DrivingPort", drivingPort.GetType());
            denominator = (MTEnum.ParamDefEnum)info.GetValue("Denominator", denominator.GetType());
            numerator = (MTEnum.ParamDefEnum)info.GetValue("Numerator", numerator.GetType());
            paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", paramName.GetType());
            chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", chanNum.GetType());
        }

        /// <summary>
        /// These key names are the contract with the deserializing constructor above, so renaming
        /// one here without renaming it there makes stored objects unreadable.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("BitField", BitField);
            info.AddValue("DrivingPort", drivingPort);
            info.AddValue("Denominator", denominator);
            info.AddValue("Numerator", numerator);
            info.AddValue("ParamName", ParamName);
            info.AddValue("ChanNum", chanNum);
        }
 
        #region Events
        public override event EventHandler ResponseDrivingPortEvent;
        #endregion

        #region Config
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="numer">Numerator.</param>
        public ExternalAnalogIn(MTEnum.ChannelEnum chanNum, ParamDefEnum numer, ResponseEnum name, string label, IIApplicationAccessPoint chComponent)
            : base(chComponent)
        {
            numerator = numer;

            // There is no denominator
            denominator = ParamDefEnum.Param_Off;

            // DSP needs this info for averaging.
            drivingPort = MTEnum.PortNumberEnum.Port_1;
            // Only the numerator bit goes into the driving port's entry because the denominator is
            // off; DrivingPort later moves this bit to whichever port drives the sweep.
            BitField[(int)drivingPort].SetOn(numerator);

            paramName = name;
            Label = label;

            this.chanNum = chanNum;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter ignores assignments, so the numerator chosen at construction stays fixed; the
        /// Denominator setter below likewise keeps Param_Off.
        /// </summary>
        public override MTEnum.ParamDefEnum Numerator
        {
            get
            {
                return numerator;
            }
            set
            {
            }
        }

        public override MTEnum.ParamDefEnum Denominator
        {
            get
            {
                return denominator;
            }
            set
            {
            }
        }

        /// <summary>
        /// It is used to indicate the DSP sweeping port for averaging purposes.
        /// In the case of external analog in, this property is not needed by
        /// the end user as eitehr a1, a2, or a3, a4 etc. is unique.  However,
        /// I need this property to be settable when the base sweeping port is
        /// changed.  In that case, if a port 1 base sweeping is used, this
        /// property will receive the port enum to let the DSP to know that the
        /// sweeping port is port 1, if channel 1 has port 1 monitoring external
        /// data.
        /// </summary>
        public override MTEnum.PortNumberEnum DrivingPort
        {
            get
            {
                return drivingPort;
            }
            set
            {
                try
                {
                    // The port is checked before any BitField change, so a rejected Port_3 or
                    // Port_4 leaves the old entry intact, while the finally block still raises the
                    // DSP flag and the event, reporting the unchanged port.
                    if (!SysConfig.IsExternalPortsTestSetOn)
                    {
                        if (value == MTEnum.PortNumberEnum.Port_3 || value == MTEnum.PortNumberEnum.Port_4)
                        {
                            throw new VNAArgumentException(ExceptionEnum.BadParam, "Invalid driving port.  Port 3 and Port 4 not allowed without multiport test set.", "Not Allowed.");
                        }
                    }
                  
                    // The old port's whole entry is cleared before the bit is set under the new
                    // port, so the numerator bit moves instead of being copied into a second
                    // entry.
                    BitField[(int)drivingPort].ClearField();

                    drivingPort = value;

                    BitField[(int)drivingPort].SetOn(numerator);
                }
                catch (VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    // This runs on acceptance and rejection alike, so listeners and the DSP action
                    // queue hear of every assignment attempt.
                    ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    ActionClass.SettingChanges();

                    if (ResponseDrivingPortEvent != null)
                    {
                        ResponseDrivingPortEvent(this, new OneParamEventArg<MTEnum.PortNumberEnum>(drivingPort));
                    }
                }
            }
        }
        #endregion

        #region Core algorithm
        private FloatComplex GetFloatData(ChannelData channelData, int index, MTEnum.PortNumberEnum port, MTEnum.ParamDefEnum param)
        {
            // The result starts at 1+0i, so any parameter other than the two DC inputs yields
            // unity instead of a reading.
            FloatComplex ret = new FloatComplex(1.0f, 0.0f);

            switch (param)
            {
                case MTEnum.ParamDefEnum.Param_AnDCIn1:
                    ret = (float)channelData.TracePoints[port][index].dc1; // In dB for Ext instruments
                    break;
                case MTEnum.ParamDefEnum.Param_AnDCIn2:
                    ret = (float)channelData.TracePoints[port][index].dc2; // In dB for Ext instruments
                    break;
                default:
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Maps the sweep's DC mode to whether this response's input is measured. DC_Both gives
        /// true and DC_Off gives false. DC_Ch1 and DC_Ch2 give true only when the numerator is the
        /// matching DC input, and any other mode gives false. For example, DC_Ch2 with numerator
        /// Param_AnDCIn1 gives false, and the response skips that sweep.
        /// </summary>
        private bool ContainMeasurement(MTEnum.MTDC_Type type)
        {
            bool ret = false;

            switch (type)
            {
                case MTDC_Type.DC_Both:
                    ret = true;
                    break;

                case MTDC_Type.DC_Off:
                    ret = false;
                    break;

                case MTDC_Type.DC_Ch1:
                    if (numerator == MTEnum.ParamDefEnum.Param_AnDCIn1)
                    {
                        ret = true;
                    }
                    break;

                case MTDC_Type.DC_Ch2:
                    if (numerator == MTEnum.ParamDefEnum.Param_AnDCIn2)
                    {
                        ret = true;
                    }
                    break;

                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Both conditions must hold: the sweep in progress uses this response's driving port, and
        /// its DC mode includes this response's input.
        /// </summary>
        protected override bool DoPostProcessing(AC_MiddleTierPublic.IPostProcessingParam param)
        {
            bool ret = false;

            if (drivingPort == param.CurrentDrivingPort && ContainMeasurement(param.DCParam))
            {
                ret = true;
            }

            return ret;
        }

        public override void CalculateResponse()
        {
            AC_MiddleTierPublic.IPostProcessingParam mathParam = ChannelComponents.PostProcessingParam;
            ChannelData data = ChannelComponents.ChannelData;

            if (DoPostProcessing(mathParam))
            {
                // The sweeping port is published before the loop. The bounds are inclusive, so
                // StartIndex equal to StopIndex writes one point and StartIndex above StopIndex
                // writes none.
                SetSweepingPort(DrivingPort);

                for (int index = mathParam.StartIndex; index <= mathParam.StopIndex; index++)
                {
                    DataBuffer[index] = GetFloatData(data, index, DrivingPort, Numerator);
                }
            }
        }


        public override void CalculateResponseWAveraging()
        {
            AC_MiddleTierPublic.IAveraging averaging = ChannelComponents.AveragingControl;
            AC_MiddleTierPublic.IPostProcessingParam mathParam = ChannelComponents.PostProcessingParam;
            ChannelData data = ChannelComponents.ChannelData;

            if (DoPostProcessing(mathParam))
            {
                SetSweepingPort(DrivingPort);

                for (int index = mathParam.StartIndex; index <= mathParam.StopIndex; index++)
                {
                    // Both the new reading and the stored average pass through
                    // ConvertRIToLinMagPhase so the averaging runs in that form; the result is
                    // turned back with ConvertLinMagPhaseToRI before storing.
                    FloatComplex retData = GetFloatData(data, index, DrivingPort, Numerator);

                     //  dc data is always positive, so no sign steering

                    retData = ConvertRIToLinMagPhase(retData);
                    
                    FloatComplex rr = ConvertRIToLinMagPhase(DataBuffer[index]);
                    // This is a running mean over sweeps. With AveragingSweepCount 3, a stored
                    // component of 2.0 and a new one of 4.0 give (3*2.0+4.0)/4 = 2.5. A count of 0
                    // simply replaces the buffer with the new reading.
                    rr = ((float)averaging.AveragingSweepCount * rr + retData) / (float)(averaging.AveragingSweepCount + 1);

                    DataBuffer[index] = this.ConvertLinMagPhaseToRI(rr); 
                }
            }
        }

        #endregion

        #region Special combo check
        /// <summary>
        /// Assignments are ignored; Label reports the label field as it stands.
        /// </summary>
        public override string Label
        {
            set
            {
            }
            get
            {
                return label;
            }
        }

        /// <summary>
        /// This response never forms a special ratio pair, unlike UserDefined, which checks its
        /// numerator and denominator.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            return false;
        }
        #endregion

    }
    #endregion
}
