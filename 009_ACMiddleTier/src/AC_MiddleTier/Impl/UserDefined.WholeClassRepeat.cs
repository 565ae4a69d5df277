/*
 * Computes a user-chosen ratio trace: each point divides the numerator wave by the denominator
 * wave, both read from the driving port's trace data. Either term can be set to Param_Off. The
 * Numerator, Denominator and DrivingPort setters check ports against the multiport test set and
 * keep the driving port's BitField entry holding the bits of the terms in use. In a finally block,
 * each setter flags a DSP action chosen by the instrument model, calls SettingChanges and raises
 * its change event. The inherited DoPostProcessing gates both calculation paths, and
 * IsSpecialCombo reports one of four fixed term pairs.
 */
using System;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Free form response..
    /// Note that the User can not change the port numbers while the VNA
    /// is making measurements.  The reason is that the DSP only computes
    /// four wide-band reflectometers, and this limit is captured in the
    /// SweepingPort enum, which can take the four port numbers in 
    /// addition to None.
    /// </summary>
    [Serializable()]
    internal class UserDefined : Response, ISerializable
    {
        #region Construction
        /// <summary>
        /// Reads back the six entries that GetObjectData writes; the names must match exactly, and
        /// a missing entry makes GetValue throw.
        /// </summary>
        private UserDefined(SerializationInfo info, StreamingContext context)
        {
            BitField = (ResponseTableBitField[])info.GetValue("BitField", BitField.GetType());
            drivingPort = (MTEnum.PortNumberEnum)info.GetValue("DrivingPort", drivingPort.GetType());
            denominator = (MTEnum.ParamDefEnum)info.GetValue("Denominator", denominator.GetType());
            numerator = (MTEnum.ParamDefEnum)info.GetValue("Numerator", numerator.GetType());
            paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", paramName.GetType());
            chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", chanNum.GetType());
        }

        /// <summary>
        /// Key names are shared with the deserializing constructor, so both places change together.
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
        #endregion

        #region Events
        public override event EventHandler ResponseNumerEvent;

        public override event EventHandler ResponseDenomEvent;

        public override event EventHandler ResponseDrivingPortEvent;
        #endregion

        #region Configs

        #region Constructs
        /// <summary>
        /// Constructor: This constructor assumes the meas is tied to ExtBuff[0].
        /// </summary>
        /// <param name="chanNum"></param>
        public UserDefined(MTEnum.ChannelEnum chanNum, IIApplicationAccessPoint accessPt)
            : base(accessPt)
        {
            // The default ratio is b1 over a1, driven from Port_1.
            numerator = MTEnum.ParamDefEnum.Param_b1;
            denominator = MTEnum.ParamDefEnum.Param_a1;
            drivingPort = MTEnum.PortNumberEnum.Port_1;
            paramName = MTEnum.ResponseEnum.User_Defined;

            // The first two BitField entries are wiped before both term bits are set in the
            // driving port's entry, so the new object starts with only the b1 and a1 bits there.
            BitField[0].ClearField();
            BitField[1].ClearField();
            BitField[(int)drivingPort].SetOn(numerator);
            BitField[(int)drivingPort].SetOn(denominator);
            
            // Goes through the settable Label override, so the default label is stored.
            Label = "UserDefined";
            this.chanNum = chanNum;
        }
        #endregion

        #region Ratio configs
        public override MTEnum.ParamDefEnum Numerator
        {
            get
            {
                return numerator;
            }
            set
            {
                try
                {
                    // Validation runs first, so a refused value changes neither the field nor the
                    // BitField. There is no catch, so the exception propagates after the finally
                    // block has still raised the DSP flag and the event with the unchanged
                    // numerator.
                    if (!ValidateDenominatorAndNumerator(value))
                    {
                        throw new VNAArgumentException(ExceptionEnum.BadParam, "Invalid entry without multiport test set.", "Not Allowed.");
                    }

                    // The old numerator's bit is cleared only if the denominator does not share
                    // it. For example, with b1 over b1, changing the numerator to b2 keeps the b1
                    // bit set for the denominator.
                    if (numerator != MTEnum.ParamDefEnum.Param_Off && numerator != denominator)
                    {
                        BitField[(int)drivingPort].SetOff(numerator);                        
                    }

                    numerator = value;

                    // Param_Off adds no bit; GetFloatData supplies IntMTConstants.OneComplex for
                    // it instead of a measured wave.
                    if (value != MTEnum.ParamDefEnum.Param_Off)
                    {
                        BitField[(int)drivingPort].SetOn(numerator);
                    }
                }
                
                finally
                {
                    // The action flag depends on SysCtrl.ValleNor: VNA and VNA_Multiport get
                    // DSPChannelMeasTranslationConfig, and PXI and PXI_Multiport get
                    // DSPSendMeasurementConfigAction. Any other model gets no flag, but
                    // SettingChanges and the event still run.
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.VNA || SysCtrl.ValleNor == MTEnum.ValleNor.VNA_Multiport)
                    {
                        ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.PXI || SysCtrl.ValleNor == MTEnum.ValleNor.PXI_Multiport)
                    {
                        ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }
                    
                    ActionClass.SettingChanges();

                    if (ResponseNumerEvent != null)
                    {
                        ResponseNumerEvent(this, new OneParamEventArg<MTEnum.ParamDefEnum>(numerator));
                    }
                }

            }
        }

        /// <summary>
        /// Without the external multiport test set, a3, a4, b3 and b4 are refused. With the test
        /// set, or for any other value including Param_Off, the result is true.
        /// </summary>
        private bool ValidateDenominatorAndNumerator(MTEnum.ParamDefEnum val)
        {
            bool ret = true;
            
            if (!SysConfig.IsExternalPortsTestSetOn)
            {
                switch (val)
                {
                    case MTEnum.ParamDefEnum.Param_a3:
                    case MTEnum.ParamDefEnum.Param_a4:
                    case MTEnum.ParamDefEnum.Param_b3:
                    case MTEnum.ParamDefEnum.Param_b4:
                        ret = false;
                        break;
                    default:
                        ret = true;
                        break;
                }
            }

            return ret;
        }
        
        public override MTEnum.ParamDefEnum Denominator
        {
            get
            {
                return denominator;
            }
            set
            {

                try
                {
                    if (!ValidateDenominatorAndNumerator(value))
                    {
                        throw new VNAArgumentException(ExceptionEnum.BadParam, "Invalid entry without multiport test set.", "Not Allowed.");
                    }

                    // Mirror of the numerator rule: a bit shared with the numerator stays set, so
                    // the term still in use keeps its measurement.
                    if (denominator != MTEnum.ParamDefEnum.Param_Off && denominator != numerator)
                    {
                        BitField[(int)drivingPort].SetOff(denominator);                        
                    }

                    denominator = value;

                    // As with the numerator, Param_Off leaves the BitField untouched after the old
                    // bit is handled.
                    if (value != MTEnum.ParamDefEnum.Param_Off)
                    {
                        BitField[(int)drivingPort].SetOn(denominator);
                    }
                }
                catch (VNAArgumentException ee)
                {
                    // The rethrow passes a refused value to the caller after the finally block has
                    // run.
                    throw ee;
                }
                finally
                {
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.VNA || SysCtrl.ValleNor == MTEnum.ValleNor.VNA_Multiport)
                    {
                        ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.PXI || SysCtrl.ValleNor == MTEnum.ValleNor.PXI_Multiport)
                    {
                        ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }

                    ActionClass.SettingChanges();

                    if (ResponseDenomEvent != null)
                    {
                        ResponseDenomEvent(this, new OneParamEventArg<MTEnum.ParamDefEnum>(denominator));
                    }
                }

            }
        }
        #endregion

        #region Driving port configs
        //  this port is required when doing numeric computation
        //  to get the max freq, min freq, etc. The driven port is set
        //  by the manager class automatically.
     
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
                    // Ports 3 and 4 are refused without the test set, before any BitField change,
                    // so a refused port keeps the old entry.
                    if (!SysConfig.IsExternalPortsTestSetOn)
                    {
                        if (value == MTEnum.PortNumberEnum.Port_3 || value == MTEnum.PortNumberEnum.Port_4)
                        {
                            throw new VNAArgumentException(ExceptionEnum.BadParam, "Invalid driving port.  Port 3 and Port 4 not allowed without multiport test set.", "Not Allowed.");
                        }
                    }

                    // The old port's entry is emptied wholesale. Then the numerator and
                    // denominator bits are set in the new port's entry, skipping any term that is
                    // Param_Off.
                    BitField[(int)drivingPort].ClearField();

                    drivingPort = value;

                    if (numerator != MTEnum.ParamDefEnum.Param_Off)
                    {
                        BitField[(int)drivingPort].SetOn(numerator);                        
                    }
                    
                    if (denominator != MTEnum.ParamDefEnum.Param_Off)
                    {
                        BitField[(int)drivingPort].SetOn(denominator);
                    }
                }
                catch (VNAArgumentException ee)
                {
                    throw ee;
                }
                finally
                {
                    if (SysCtrl.ValleNor == MTEnum.ValleNor.VNA || SysCtrl.ValleNor == MTEnum.ValleNor.VNA_Multiport)
                    {
                        ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    }
                    else if (SysCtrl.ValleNor == MTEnum.ValleNor.PXI || SysCtrl.ValleNor == MTEnum.ValleNor.PXI_Multiport)
                    {
                        ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    }

                    ActionClass.SettingChanges();

                    if (ResponseDrivingPortEvent != null)
                    {
                        ResponseDrivingPortEvent(this, new OneParamEventArg<MTEnum.PortNumberEnum>(drivingPort));
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Core algorithm
        /// <summary>
        /// Selects the matching wave of the trace point at index for the given port. Param_Off
        /// returns IntMTConstants.OneComplex, and any unlisted parameter keeps the initial 1+0i.
        /// </summary>
        private FloatComplex GetFloatData(ChannelData channelData, int index, MTEnum.PortNumberEnum port, MTEnum.ParamDefEnum param)
        {
            FloatComplex ret = new FloatComplex(1.0f, 0.0f);

            switch (param)
            {
                case MTEnum.ParamDefEnum.Param_a1:
                    ret = channelData.TracePoints[port][index].a1;
                    break;
                case MTEnum.ParamDefEnum.Param_a2:
                    ret = channelData.TracePoints[port][index].a2;
                    break;
                case MTEnum.ParamDefEnum.Param_b1:
                    ret = channelData.TracePoints[port][index].b1;
                    break;
                case MTEnum.ParamDefEnum.Param_b2:
                    ret = channelData.TracePoints[port][index].b2;
                    break;
                case MTEnum.ParamDefEnum.Param_a3:
                    ret = channelData.TracePoints[port][index].a3;
                    break;
                case MTEnum.ParamDefEnum.Param_a4:
                    ret = channelData.TracePoints[port][index].a4;
                    break;
                case MTEnum.ParamDefEnum.Param_b3:
                    ret = channelData.TracePoints[port][index].b3;
                    break;
                case MTEnum.ParamDefEnum.Param_b4:
                    ret = channelData.TracePoints[port][index].b4;
                    break;
                case MTEnum.ParamDefEnum.Param_Off:
                    ret = IntMTConstants.OneComplex;
                    break;
                default:
                    break;
            }

            return ret;
        }

        public override void CalculateResponse()
        {
            AC_MiddleTierPublic.IPostProcessingParam mathParam = ChannelComponents.PostProcessingParam;
            ChannelData data = ChannelComponents.ChannelData;

            if (DoPostProcessing(mathParam))
            {
                // The sweeping port is set before the inclusive StartIndex..StopIndex loop. Each
                // point is numerator divided by denominator, corrected by InvertPhaseIfNeeded, and
                // written over the previous sweep's value.
                SetSweepingPort(DrivingPort);

                for (int index = mathParam.StartIndex; index <= mathParam.StopIndex; index++)
                {
                    FloatComplex numerData = GetFloatData(data, index, DrivingPort, Numerator);
                    FloatComplex denomData = GetFloatData(data, index, DrivingPort, Denominator);

                    FloatComplex retData = numerData / denomData;

                    InvertPhaseIfNeeded(ref retData, index);

                    
                    //  record trace data to buffer
                    DataBuffer[index] = retData;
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
                    FloatComplex numerData = GetFloatData(data, index, DrivingPort, Numerator);
                    FloatComplex denomData = GetFloatData(data, index, DrivingPort, Denominator);

                    FloatComplex retData = numerData / denomData;

                    
                    // When either term is off, the ratio is averaged in the ConvertRIToLinMagPhase
                    // form and InvertPhaseIfNeeded is skipped. Otherwise the ratio is
                    // phase-corrected and averaged directly in real/imaginary form.
                    if (Numerator == MTEnum.ParamDefEnum.Param_Off ||
                        Denominator == MTEnum.ParamDefEnum.Param_Off)
                    {
                        //  do not invert phase.  convert to mag phase first
                        retData = this.ConvertRIToLinMagPhase(retData);

                        FloatComplex rr = ConvertRIToLinMagPhase(DataBuffer[index]);
                        // Running mean: with AveragingSweepCount 2, a stored component of 3.0 and
                        // a new 6.0 give (2*3.0+6.0)/3 = 4.0; a count of 0 takes the new value
                        // outright.
                        rr = ((float)averaging.AveragingSweepCount * rr + retData) / (float)(averaging.AveragingSweepCount + 1);

                        DataBuffer[index] = this.ConvertLinMagPhaseToRI(rr); 
                    }
                    else
                    {
                        // Phase correction comes before averaging, so the stored average only ever
                        // accumulates corrected values on this path.
                        InvertPhaseIfNeeded(ref retData, index);
                        //  record trace data to buffer
                        DataBuffer[index] = ((float)averaging.AveragingSweepCount * DataBuffer[index] + retData) / (float)(averaging.AveragingSweepCount + 1);
                    }
                }
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Unlike ExternalAnalogIn, the label here is user-settable.
        /// </summary>
        public override string Label
        {
            set
            {
                label = value;
            }
            get
            {
                return label;
            }
        }
        #endregion

        #region Special combo check
        /// <summary>
        /// True only for the ordered pairs a1 then a2, a3 then a4, b1 then b2, and b3 then b4;
        /// &amp;&amp; binds tighter than ||, so each line tests one pair.
        /// </summary>
        private bool CheckForSpecial(MTEnum.ParamDefEnum firstParam, MTEnum.ParamDefEnum nextParam)
        {
            bool ret = false;

            if (firstParam == MTEnum.ParamDefEnum.Param_a1 && nextParam == MTEnum.ParamDefEnum.Param_a2 ||
                firstParam == MTEnum.ParamDefEnum.Param_a3 && nextParam == MTEnum.ParamDefEnum.Param_a4 ||
                firstParam == MTEnum.ParamDefEnum.Param_b1 && nextParam == MTEnum.ParamDefEnum.Param_b2 ||
                firstParam == MTEnum.ParamDefEnum.Param_b3 && nextParam == MTEnum.ParamDefEnum.Param_b4)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Both orders are tried, so b2 over b1 counts as special just as b1 over b2 does, while a1
        /// over b1 does not.
        /// </summary>
        internal override bool IsSpecialCombo() 
        {
            bool ret = false;
            
            if (CheckForSpecial(numerator, denominator)) 
            {
                ret = true;
            }
            else if (CheckForSpecial(denominator, numerator))
            {
                ret = true;
            }

            return ret;
        }
        #endregion
    }
}
