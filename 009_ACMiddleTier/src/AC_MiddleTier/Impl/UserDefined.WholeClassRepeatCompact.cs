/*
 * Computes a ratio of two measured wave quantities, picked by the user as numerator and
 * denominator, from the sweep of a chosen driving port, and stores one complex result per point in
 * DataBuffer. The Numerator, Denominator and DrivingPort setters keep the BitField entry for the
 * driving port in step with the quantities the ratio reads. Each setter then raises the config
 * action flag, calls SettingChanges and fires its event from a finally block, so this happens even
 * when validation throws. Both CalculateResponse methods walk the post-processing index range,
 * fetch the two values through GetFloatData and divide them. Serialization saves and restores the
 * selections, bit fields, name and channel.
 */
using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    //<summary>
    // Defines the UserDefined parameter response.  The numerator, denominator and
    // stimulus port are defined by the user.
    //</summary>
    // Constructors and initialization
    //    public UserDefined(ChannelEnum chanNum)
    // IParamDef Interface
    //    Numerator, Denominator, DrivingPort, CalculateResponse, Label
    // Utility functions
    //    GetFloatData

    [Serializable]
    class UserDefined : Response, ISerializable
    {
        #region Constructors and initialization

        /// <summary>
        /// Deserialization constructor. It reads each value under the same key that GetObjectData
        /// writes, so a renamed key on either side breaks restoring. The type passed to GetValue
        /// comes from the field's current value.
        /// </summary>
        private UserDefined(SerializationInfo info, StreamingContext context)
        {
            BitField = (ResponseTableBitField[])info.GetValue("BitField", BitField.GetType());
            drivingPort = (PortNumberEnum)info.GetValue("DrivingPort", drivingPort.GetType());
            denominator = (ParamDefEnum)info.GetValue("Denominator", denominator.GetType());
            numerator = (ParamDefEnum)info.GetValue("Numerator", numerator.GetType());
            paramName = (ResponseEnum)info.GetValue("ParamName", paramName.GetType());
            chanNum = (ChannelEnum)info.GetValue("ChanNum", chanNum.GetType());
        }

        /// <summary>
        /// Explicit interface implementation, so it is only reachable through ISerializable. The
        /// keys here must match the ones the deserialization constructor reads.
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

        /// <summary>
        /// Raised from the finally blocks of the matching setters with a OneParamEventArg holding
        /// the field's value at that moment. That value is the unchanged old one if validation
        /// threw.
        /// </summary>
        public override event EventHandler ResponseNumerEvent;
        public override event EventHandler ResponseDenomEvent;

        public override event EventHandler ResponseDrivingPortEvent;

        /// <summary>
        /// Constructor sets up the default initial messurement of S1_1.
        /// </summary>
        /// <param name="chanNum">ChannelEnum of the channel.</param>
        public UserDefined(ChannelEnum chanNum)
        {
            // Default measurement is B1 over A1 driven from Port1.
            numerator = ParamDefEnum.B1;
            denominator = ParamDefEnum.A1;
            drivingPort = PortNumberEnum.Port1;
            paramName = ResponseEnum.Response_1;

            // Entries 0 and 1 are emptied, then both default quantities are switched on in the
            // entry indexed by the driving port. For the defaults, BitField[(int)Port1] ends up
            // with B1 and A1 on.
            BitField[0].ClearField();
            BitField[1].ClearField();
            BitField[(int)drivingPort].SetOn(numerator);
            BitField[(int)drivingPort].SetOn(denominator);
            Label = "UserDefined";
            this.chanNum = chanNum;
        }


        #region IParamDef Members
        /// <summary>
        /// Sets the numerator of the measurement.
        /// </summary>
        public override ParamDefEnum Numerator
        {
            get
            {
                return numerator;
            }
            set
            {
                try
                {
                    // Validation runs before any field or bit changes, so a rejected value leaves
                    // the state untouched. The finally block still flags the change and fires the
                    // event with the old numerator.
                    if (!ValidateDenominatorAndNumerator(value))
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InterfaceConfigurationError,
                            "Invalid entry without multiport test set.", "Not Allowed.");
                    // The old numerator's bit is kept when the denominator uses the same quantity.
                    // For example, with numerator A1, denominator A1 and a new numerator B2, A1
                    // stays on and B2 is turned on. Port never has a bit.
                    if (numerator != ParamDefEnum.Port && numerator != denominator)
                        BitField[(int)drivingPort].SetOff(numerator);
                    numerator = value;
                    // Port has no bit because it stands for unity, and GetFloatData returns
                    // OneComplex for it instead of reading trace data.
                    if (value != ParamDefEnum.Port)
                        BitField[(int)drivingPort].SetOn(numerator);
                }
                finally
                {
                    ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    ActionClass.SettingChanges();
                    if (ResponseNumerEvent != null)
                    {
                        ResponseNumerEvent(this, new OneParamEventArg<ParamDefEnum>(numerator));
                    }
                }
            }
        }

        /// <summary>
        /// Quantities A3, A4, B3 and B4 are rejected only when the external ports test set is off.
        /// With it on, every value passes.
        /// </summary>
        bool ValidateDenominatorAndNumerator(ParamDefEnum val)
        {
            bool isValid = true;
            if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                switch (val)
                {
                    case ParamDefEnum.A3:
                    case ParamDefEnum.A4:
                    case ParamDefEnum.B3:
                    case ParamDefEnum.B4:
                        isValid = false;
                        break;
                    default:
                        isValid = true;
                        break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Sets the denominator of the measurement.
        /// </summary>
        public override ParamDefEnum Denominator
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
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InterfaceConfigurationError,
                            "Invalid entry without multiport test set.", "Not Allowed.");
                    // Mirrors the Numerator setter: the old denominator's bit survives if the
                    // numerator still reads that quantity.
                    if (denominator != ParamDefEnum.Port && denominator != numerator)
                        BitField[(int)drivingPort].SetOff(denominator);
                    denominator = value;
                    if (value != ParamDefEnum.Port)
                        BitField[(int)drivingPort].SetOn(denominator);
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    ActionClass.SettingChanges();
                    if (ResponseDenomEvent != null)
                    {
                        ResponseDenomEvent(this, new OneParamEventArg<ParamDefEnum>(denominator));
                    }
                }
            }
        }

        /// <summary>
        /// The port number associated with this parameter definition.  It cannot by Port3 or Port4
        /// unless the external multiport test set is used.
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
                    // Port3 and Port4 are refused without the external test set before anything is
                    // modified.
                    if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (value == PortNumberEnum.Port3 || value == PortNumberEnum.Port4)
                            throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.InterfaceConfigurationError,
                                "Invalid driving port.  Port 3 and Port 4 not allowed without multiport test set.", "Not Allowed.");
                    }

                    // The old port's entry is emptied, and the entry for the new port is then
                    // given the current numerator and denominator bits. For example, moving B1/A1
                    // from Port1 to Port2 empties BitField[Port1] and sets B1 and A1 on in
                    // BitField[Port2].
                    BitField[(int)drivingPort].ClearField();
                    drivingPort = value;
                    if (numerator != ParamDefEnum.Port)
                        BitField[(int)drivingPort].SetOn(numerator);
                    if (denominator != ParamDefEnum.Port)
                        BitField[(int)drivingPort].SetOn(denominator);
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                {
                    throw ex;
                }
                finally
                {
                    ActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    ActionClass.SettingChanges();
                    if (ResponseDrivingPortEvent != null)
                    {
                        ResponseDrivingPortEvent(this, new OneParamEventArg<PortNumberEnum>(drivingPort));
                    }
                }
            }
        }

        /// <summary>
        /// This function is used in the PostProcessing function of the parent class.
        /// </summary>
        /// <param name="channelData">ChannelData to extract the data from.</param>
        /// <param name="index">Index into test data to extract.</param>
        /// <param name="port">Index into the test data that indicates the port to extract.</param>
        /// <param name="param">The ParamDef to extract.</param>
        /// <returns>A FloatComplex with the requested test data.</returns>
        private FloatComplex GetFloatData(ChannelData channelData, int index, PortNumberEnum port,
                                        ParamDefEnum param)
        {
            // Starts at 1 + 0i, so any quantity not matched below acts as unity in the ratio.
            FloatComplex retVal = new FloatComplex(1.0F, 0.0F);

            // TracePoints is indexed first by driving port, then by sweep point, and the wave
            // field named by param is taken from that point.
            switch (param)
            {
                case ParamDefEnum.A1:
                    retVal = channelData.TracePoints[port][index].a1;
                    break;
                case ParamDefEnum.A2:
                    retVal = channelData.TracePoints[port][index].a2;
                    break;
                case ParamDefEnum.A3:
                    retVal = channelData.TracePoints[port][index].a3;
                    break;
                case ParamDefEnum.A4:
                    retVal = channelData.TracePoints[port][index].a4;
                    break;
                case ParamDefEnum.B1:
                    retVal = channelData.TracePoints[port][index].b1;
                    break;
                case ParamDefEnum.B2:
                    retVal = channelData.TracePoints[port][index].b2;
                    break;
                case ParamDefEnum.B3:
                    retVal = channelData.TracePoints[port][index].b3;
                    break;
                case ParamDefEnum.B4:
                    retVal = channelData.TracePoints[port][index].b4;
                    break;
                case ParamDefEnum.Port:
                    retVal = IntMTConstants.OneComplex;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Does nothing unless DoPostProcessing approves the post-processing parameters. Otherwise
        /// it records the driving port as the sweeping port and fills DataBuffer from StartIndex
        /// through StopIndex inclusive. For example, B1 = 0.5 + 0i over A1 = 1 + 0i stores 0.5 +
        /// 0i, before any phase inversion.
        /// </summary>
        public override void CalculateResponse()
        {
            IPostProcessingParam postParam = ChannelComponents.PostProcessingParam;
            ChannelData channelData = ChannelComponents.ChannelData;
            if (DoPostProcessing(postParam))
            {
                SystemControl.Instance.SweepingPort = DrivingPort;
                for (int index = postParam.StartIndex; index <= postParam.StopIndex; index++)
                {
                    // With Numerator set to Port, this yields 1 and the stored value becomes
                    // 1/denominator.
                    FloatComplex numerFC = GetFloatData(channelData, index, DrivingPort, Numerator);
                    FloatComplex denomFC = GetFloatData(channelData, index, DrivingPort, Denominator);
                    FloatComplex val = (numerFC / denomFC);
                    InvertPhaseIfNeeded(ref val, index);
                    DataBuffer[index] = val;
                }
            }
        }

        /// <summary>
        /// Like CalculateResponse, but blends each new ratio into DataBuffer as a running average
        /// weighted by AveragingSweepCount.
        /// </summary>
        public override void CalculateResponseWAveraging()
        {
            IAveraging averaging = ChannelComponents.AveragingControl;
            IPostProcessingParam postParam = ChannelComponents.PostProcessingParam;
            ChannelData channelData = ChannelComponents.ChannelData;

            if (DoPostProcessing(postParam))
            {
                SystemControl.Instance.SweepingPort = DrivingPort;
                for (int index = postParam.StartIndex; index <= postParam.StopIndex; index++)
                {
                    FloatComplex numerFC = GetFloatData(channelData, index, DrivingPort, Numerator);
                    FloatComplex denomFC = GetFloatData(channelData, index, DrivingPort, Denominator);
                    FloatComplex val = (numerFC / denomFC);

                    // When either side is Port, averaging is done on the magnitude/phase form
                    // instead of real/imaginary. InvertPhaseIfNeeded is not applied on this
                    // branch.
                    if (Numerator == ParamDefEnum.Port || Denominator == ParamDefEnum.Port)// The older splitter calibration,  numerator = port and denominator = Ai.
                    {	// For port transmission in a splitter cal, average in mag,phase then convert to R/I for power sweeps
                        val = ConvertRIToLinMagPhase(val);
                        FloatComplex old = ConvertRIToLinMagPhase(DataBuffer[index]);

                        // Running average new = (n·old + val)/(n+1), here on the magnitude/phase
                        // form. For example, with n = 3, an old magnitude of 0.6 and a new one of
                        // 1.0, the result is (1.8 + 1.0)/4 = 0.7.
                        old = ((float)averaging.AveragingSweepCount * old + val) / (float)(averaging.AveragingSweepCount + 1);
                        // The averaged magnitude/phase value is converted back to real/imaginary
                        // because DataBuffer holds that form.
                        DataBuffer[index] = ConvertLinMagPhaseToRI(old);
                    }
                    else
                    {
                        InvertPhaseIfNeeded(ref val, index);
                        // Same weighting applied directly to the real/imaginary values, after
                        // phase inversion of the new point.
                        DataBuffer[index] = ((float)averaging.AveragingSweepCount * DataBuffer[index] + val) / (float)(averaging.AveragingSweepCount + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the Label.
        /// </summary>
        public override string Label
        {
            // Backed by the label field, which the public constructor sets to "UserDefined".
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        /// <summary>
        /// Order-sensitive test for four ordered pairs of quantities: A1/A2, A3/A4, B1/B2 and
        /// B3/B4. The reversed order, such as A2 then A1, returns false here.
        /// </summary>
        private bool CheckForSpecial(ParamDefEnum firstParam, ParamDefEnum nextParam)
        {
            bool specialCombo = false;

            if ((firstParam == ParamDefEnum.A1 && nextParam == ParamDefEnum.A2)
                || (firstParam == ParamDefEnum.A3 && nextParam == ParamDefEnum.A4)
                || (firstParam == ParamDefEnum.B1 && nextParam == ParamDefEnum.B2)
                || (firstParam == ParamDefEnum.B3 && nextParam == ParamDefEnum.B4))
                specialCombo = true;

            return specialCombo;
        }

        /// <summary>
        /// Checks both orders so that either arrangement counts as special. For example, numerator
        /// B2 with denominator B1 fails the first call but matches B1/B2 in the second, giving
        /// true.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            bool retVal = false;
            if (CheckForSpecial(numerator, denominator) == true)
                retVal = true;
            else if (CheckForSpecial(denominator, numerator) == true)
                retVal = true;
            return retVal;
        }

        #endregion IParamDef Group
    }
}
