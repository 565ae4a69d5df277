/*
 * Computes switch correction terms for one channel: for each point in a range it divides one
 * receiver reading by another, taken from the trace points of the driving port, and writes the
 * ratio into a shared data buffer, either replacing it or folding it into a running average. The
 * factory methods fix the pair and the driving port. The Numerator, Denominator and DrivingPort
 * setters keep the per-port BitField in step with those choices. Every setter, whether it succeeds
 * or throws, then sets the DSP translation action flag, calls SettingChanges and raises its change
 * event. CalculateResponse and CalculateResponseWAveraging choose the pair to divide from
 * ParamName.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Serialization goes through the ISerializable pair below, which stores BitField, the driving
    /// port, the numerator, the denominator, ParamName and the channel under fixed keys.
    /// </summary>
    [Serializable()]
    class SwitchCorrectionTerm : Response, ISerializable
    {
        /// <summary>
        /// Backing store shared by DataInterface and RawDataInterface, so assigning either one
        /// redirects where the Generate methods write; it is not serialized.
        /// </summary>
        private IRatioData rawDataInterface;

        // Special serialization constructor
        private SwitchCorrectionTerm(SerializationInfo info, StreamingContext context)
        {

            // Each GetValue call asks for the type of the field's current value, so BitField must
            // already hold an array when this runs, or GetType throws. The keys must match the
            // ones written in GetObjectData. This constructor assigns neither label nor
            // rawDataInterface.
            this.BitField = (ResponseTableBitField[])info.GetValue("BitField",
                BitField.GetType());
            this.drivingPort = (PortNumberEnum)info.GetValue("DrivingPort",
                drivingPort.GetType());
            this.denominator = (ParamDefEnum)info.GetValue("Denominator",
                denominator.GetType());
            this.numerator = (ParamDefEnum)info.GetValue("Numerator",
                numerator.GetType());
            this.paramName = (ResponseEnum)info.GetValue("ParamName",
                paramName.GetType());
            this.chanNum = (ChannelEnum)info.GetValue("ChanNum",
                chanNum.GetType());
        }

        // Implementation of ISerializable interface
        void ISerializable.GetObjectData(SerializationInfo info,
            StreamingContext context)
        {

            // DrivingPort, Denominator, Numerator and ParamName are read through their getters,
            // which only return fields, so serializing has no side effects; ChanNum is read from
            // the field directly.
            info.AddValue("BitField", this.BitField);
            info.AddValue("DrivingPort", this.DrivingPort);
            info.AddValue("Denominator", this.Denominator);
            info.AddValue("Numerator", this.Numerator);
            info.AddValue("ParamName", this.ParamName);
            info.AddValue("ChanNum", this.chanNum);

        }

        /// <summary>
        /// These three events are raised from the finally blocks of the matching setters, so
        /// handlers also run when the new value was rejected; the argument then carries the
        /// unchanged value.
        /// </summary>
        public override event EventHandler ResponseNumerEvent;
        public override event EventHandler ResponseDenomEvent;
        public override event EventHandler ResponseDrivingPortEvent;

        /// <summary>
        /// Private so instances come only from the factory methods, which always pass a pair read
        /// on the named driving port.
        /// </summary>
        private SwitchCorrectionTerm(ChannelEnum chanNum, ParamDefEnum numerator,
            ParamDefEnum denominator, PortNumberEnum drivingPort,
            ResponseEnum paramName)
        {
            this.numerator = numerator;
            this.denominator = denominator;
            this.drivingPort = drivingPort;
            this.paramName = paramName;

            // BitField entries 0 and 1 are cleared before the two parameter bits are set on the
            // entry indexed by the driving port's enum value.
            this.BitField[0].ClearField();
            this.BitField[1].ClearField();
            // Numerator and denominator are distinct in every factory call, so two different bits
            // are set on one entry.
            this.BitField[(int)drivingPort].SetOn(this.numerator);
            this.BitField[(int)drivingPort].SetOn(this.denominator);
            label = "SwitchCorrectionTerm";

            this.chanNum = chanNum;
        }

        // Factory methods
        public static SwitchCorrectionTerm CreateSwitchCorrectionTermA2A1(ChannelEnum chanNum)
        {
            // Numerator A2 over denominator A1 on Port1; with the constructor's bits this is the
            // one factory term that IsSpecialCombo reports as special, since its pair reversed is
            // (A1, A2).
            SwitchCorrectionTerm responseObj =
                new SwitchCorrectionTerm(chanNum, ParamDefEnum.A2,
                ParamDefEnum.A1, PortNumberEnum.Port1,
                ResponseEnum.SCTermA2A1);
            return responseObj;
        }
        /// <summary>
        /// The constructor does not run ValidateDenominatorAndNumerator, so A3 and A4 terms can be
        /// created without the external test set even though the Numerator setter would reject A3
        /// or A4 in that state.
        /// </summary>
        public static SwitchCorrectionTerm CreateSwitchCorrectionTermA3A1(ChannelEnum chanNum)
        {
            SwitchCorrectionTerm responseObj =
                new SwitchCorrectionTerm(chanNum, ParamDefEnum.A3,
                ParamDefEnum.A1, PortNumberEnum.Port1,
                ResponseEnum.SCTermA3A1);
            return responseObj;
        }

        /// <summary>
        /// Port2 terms use A2 as the denominator, while the Port1 terms use A1.
        /// </summary>
        public static SwitchCorrectionTerm CreateSwitchCorrectionTermA3A2(ChannelEnum chanNum)
        {
            SwitchCorrectionTerm responseObj =
                new SwitchCorrectionTerm(chanNum, ParamDefEnum.A3,
                ParamDefEnum.A2, PortNumberEnum.Port2,
                ResponseEnum.SCTermA3A2);
            return responseObj;
        }

        public static SwitchCorrectionTerm CreateSwitchCorrectionTermA4A1(ChannelEnum chanNum)
        {
            SwitchCorrectionTerm responseObj =
                new SwitchCorrectionTerm(chanNum, ParamDefEnum.A4,
                ParamDefEnum.A1, PortNumberEnum.Port1,
                ResponseEnum.SCTermA4A1);
            return responseObj;
        }

        public static SwitchCorrectionTerm CreateSwitchCorrectionTermA4A2(ChannelEnum chanNum)
        {
            SwitchCorrectionTerm responseObj =
                new SwitchCorrectionTerm(chanNum, ParamDefEnum.A4,
                ParamDefEnum.A2, PortNumberEnum.Port2,
                ResponseEnum.SCTermA4A2);
            return responseObj;
        }

        #region IResponse Members

        /// <summary>
        /// Same field as RawDataInterface; the Generate methods index DataBuffer with points up to
        /// StopIndex, so the buffer assigned here must cover that range.
        /// </summary>
        public override IRatioData DataInterface
        {
            get
            {
                return this.rawDataInterface;
            }
            set
            {
                this.rawDataInterface = value;
            }
        }

        /// <summary>
        /// Non-override alias of DataInterface used by the Generate methods for both reading the
        /// previous average and writing the new value.
        /// </summary>
        public IRatioData RawDataInterface
        {
            get
            {
                return this.rawDataInterface;
            }
            set
            {
                this.rawDataInterface = value;
            }
        }

        /// <summary>
        /// Changing the numerator updates only the bit fields and raises the event; the Generate
        /// methods still divide the pair fixed by ParamName.
        /// </summary>
        public override ParamDefEnum Numerator
        {
            get
            {
                return this.numerator;
            }
            set
            {
                try
                {
                    // Rejection happens before any field or bit changes, so on throw the numerator
                    // and its bit stay as they were, but the finally block below still flags a
                    // configuration change.
                    if (!ValidateDenominatorAndNumerator(value))
                    {
                        throw new VNAArgumentException(ExceptionEnum.REQUIRED_EXTERNAL_CONNECTION, "Invalid entry without multiport test set.", "Not Allowed.");
                    }

                    // The old bit is cleared only when no other role uses it. Example: numerator
                    // A1 and denominator A1, then numerator set to A2: the old numerator equals
                    // the denominator, so A1 stays on and A2 is added.
                    if ((this.numerator != ParamDefEnum.NoParam) &&
                        (this.numerator != this.denominator))
                    {
                        this.BitField[(int)this.drivingPort].SetOff(this.numerator);
                    }
                    this.numerator = value;
                    if (value != ParamDefEnum.NoParam)
                    {
                        this.BitField[(int)this.drivingPort].SetOn(this.numerator);
                    }
                }
                finally
                {
                    // Runs on success and failure alike, so any attempt to set the numerator marks
                    // the measurement translation configuration for an update.
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();

                    if (ResponseNumerEvent != null)
                    {
                        ResponseNumerEvent(this, new OneParamEventArg<ParamDefEnum>(this.numerator));
                    }
                }
            }
        }

        /// <summary>
        /// Without the external ports test set, only port 1 and 2 receivers are accepted: A3, A4,
        /// B3 and B4 return false and every other value, including NoParam, returns true. With the
        /// test set on, every value passes.
        /// </summary>
        private bool ValidateDenominatorAndNumerator(ParamDefEnum val)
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
                    default :
                        isValid = true;
                        break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Mirrors the Numerator setter with the roles swapped: validate, clear the old denominator
        /// bit unless the numerator shares it, store, set the new bit unless NoParam.
        /// </summary>
        public override ParamDefEnum Denominator
        {
            get
            {
                return this.denominator;
            }
            set
            {
                try
                {
                    // Validate numerator and denominator
                    try
                    {
                        if (!ValidateDenominatorAndNumerator(value))
                        {
                            throw new VNAArgumentException(ExceptionEnum.REQUIRED_EXTERNAL_CONNECTION, "Invalid entry without multiport test set.", "Not Allowed.");
                        }

                        // Example: denominator A1, numerator A2, new denominator A1 again: A1 is
                        // turned off, then turned back on after assignment, ending with the same
                        // bits.
                        if ((this.denominator != ParamDefEnum.NoParam) &&
                            (this.denominator != this.numerator))
                        {
                            this.BitField[(int)this.drivingPort].SetOff(this.denominator);
                        }
                        this.denominator = value;
                        if (value != ParamDefEnum.NoParam)
                        {
                            this.BitField[(int)this.drivingPort].SetOn(this.denominator);
                        }
                    } catch (VNAArgumentException ex)
                    {
                        throw ex;
                    }
                }
                finally
                {
                    // Same finally behaviour as the Numerator setter: flag, SettingChanges, then
                    // the event with the current denominator.
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();

                    if (ResponseDenomEvent != null)
                    {
                        ResponseDenomEvent(this, new OneParamEventArg<ParamDefEnum>(this.denominator));
                    }
                }
            }

        }

        /// <summary>
        /// Moving the driving port moves both parameter bits from the old port's BitField entry to
        /// the new one; the Generate methods also read trace points for this port and publish it as
        /// the sweeping port.
        /// </summary>
        public override PortNumberEnum DrivingPort
        {
            get
            {
                return this.drivingPort;
            }
            set
            {
                try
                {
                    try
                    {
                        // Port3 and Port4 need the external test set; in that case the exception
                        // is thrown before the old entry is cleared, so BitField and drivingPort
                        // are left unchanged.
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn && (value == PortNumberEnum.Port3 || value == PortNumberEnum.Port4))
                        {
                            throw new VNAArgumentException(ExceptionEnum.REQUIRED_EXTERNAL_CONNECTION, "Invalid driving port.  Port 3 and Port 4 not allowed without multiport test set.", "Not Allowed.");
                        }

                        // The whole old entry is cleared, not just the two parameter bits.
                        // Example: moving from Port1 to Port2 with numerator A2 and denominator A1
                        // leaves Port1's entry empty and sets A2 and A1 on Port2's entry.
                        this.BitField[(int)this.drivingPort].ClearField();
                        this.drivingPort = value;
                        // NoParam is never written as a bit, so a role left empty adds nothing to
                        // the new entry.
                        if (this.numerator != ParamDefEnum.NoParam)
                        {
                            this.BitField[(int)this.drivingPort].SetOn(this.numerator);
                        }
                        if (this.denominator != ParamDefEnum.NoParam)
                        {
                            this.BitField[(int)this.drivingPort].SetOn(this.denominator);
                        }
                    } catch(VNAArgumentException ex)
                    {
                        throw ex;
                    }
                }
                finally
                {
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();

                    if (ResponseDrivingPortEvent != null)
                    {
                        ResponseDrivingPortEvent(this,
                            new OneParamEventArg<PortNumberEnum>(this.drivingPort));
                    }
                }
            }
        }

        /// <summary>
        /// Reads the trace point field named by param at index for the given port. NoParam yields
        /// IntMTConstants.OneComplex, and any value not listed keeps the starting 1 + 0i, so a
        /// missing term acts as a neutral factor in a ratio.
        /// </summary>
        private FloatComplex GetFloatData(ChannelData channelData,
            int index, PortNumberEnum port, ParamDefEnum param)
        {
            // Default for parameters that match no case below.
            FloatComplex retVal = new FloatComplex(1.0f, 0.0f);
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
                // NoParam is mapped explicitly rather than falling through to the 1 + 0i default.
                case ParamDefEnum.NoParam:
                    retVal = IntMTConstants.OneComplex;
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Dispatches on ParamName, not on the current Numerator and Denominator; a ParamName
        /// outside the five switch correction terms does nothing and leaves the buffer as it was.
        /// </summary>
        public override void CalculateResponse()
        {
            switch (this.ParamName)
            {
                case ResponseEnum.SCTermA2A1:
                    GenerateSCTermA2A1();
                    break;
                case ResponseEnum.SCTermA3A1:
                    GenerateSCTermA3A1();
                    break;
                case ResponseEnum.SCTermA4A2:
                    GenerateSCTermA4A2();
                    break;
                case ResponseEnum.SCTermA3A2:
                    GenerateSCTermA3A2();
                    break;
                case ResponseEnum.SCTermA4A1:
                    GenerateSCTermA4A1();
                    break;
            }
        }
        /// <summary>
        /// Averaging counterpart of CalculateResponse with the same dispatch; the running average
        /// relies on the buffer still holding the previous average from the earlier sweeps.
        /// </summary>
        public override void CalculateResponseWAveraging()
        {
            switch (this.ParamName)
            {
                case ResponseEnum.SCTermA2A1:
                    GenerateSCTermA2A1_Averaging();
                    break;
                case ResponseEnum.SCTermA3A1:
                    GenerateSCTermA3A1_Averaging();
                    break;
                case ResponseEnum.SCTermA4A2:
                    GenerateSCTermA4A2_Averaging();
                    break;
                case ResponseEnum.SCTermA3A2:
                    GenerateSCTermA3A2_Averaging();
                    break;
                case ResponseEnum.SCTermA4A1:
                    GenerateSCTermA4A1_Averaging();
                    break;
            }
        }
        /// <summary>
        /// Writes a2 / a1 of the driving port's trace points into the buffer for every index from
        /// StartIndex to StopIndex inclusive, overwriting earlier contents.
        /// </summary>
        private void GenerateSCTermA2A1()
        {
            try
            {
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    // Publishes the driving port as the sweeping port on the shared SystemControl
                    // instance before any point is processed.
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    // The loop bound is inclusive, so StartIndex 0 and StopIndex 200 process 201
                    // points; a StartIndex above StopIndex writes nothing.
                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a1;
                        // Complex division of the two raw receiver readings; the receivers are
                        // fixed by this method, not by the Numerator and Denominator properties.
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        // Written after InvertPhaseIfNeeded, so the buffer holds the possibly
                        // phase-adjusted ratio.
                        this.RawDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one partway through the loop, is logged and swallowed;
                // points already written keep their new values and the rest keep the old ones.
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA2A1" + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as GenerateSCTermA2A1 with a3 over a1.
        /// </summary>
        private void GenerateSCTermA3A1()
        {
            try
            {
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        this.RawDataInterface.DataBuffer[i]=data;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA3A1"+ex.Message);
            }
        }
        /// <summary>
        /// Same steps with a4 over a2.
        /// </summary>
        private void GenerateSCTermA4A2()
        {
            try
            {
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        this.RawDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA4A2"+ex.Message);
            }
        }

        /// <summary>
        /// Same steps with a3 over a2.
        /// </summary>
        private void GenerateSCTermA3A2()
        {
            try
            {
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        this.RawDataInterface.DataBuffer[i]=data;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA3A2"+ex.Message);
            }
        }

        /// <summary>
        /// Same steps with a4 over a1.
        /// </summary>
        private void GenerateSCTermA4A1()
        {
            try
            {
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        this.RawDataInterface.DataBuffer[i]=data;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA4A1"+ex.Message);
            }
        }
        /// <summary>
        /// Like GenerateSCTermA2A1, but it blends each new ratio into the buffered value instead of
        /// replacing it.
        /// </summary>
        private void GenerateSCTermA2A1_Averaging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                   
                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        // Running mean over sweeps: new = (n * old + data) / (n + 1), with n =
                        // AveragingSweepCount. Example: n = 3, old 0.5, data 0.9 gives (1.5 + 0.9)
                        // / 4 = 0.6; with n = 0 the result is data itself. The sum n + 1 is taken
                        // in int before the cast to float.
                        this.RawDataInterface.DataBuffer[i] =
                            ((float)averaging.AveragingSweepCount *
                            this.RawDataInterface.DataBuffer[i] + data) /
                            ((float)(averaging.AveragingSweepCount + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA2A1_Averaging" + ex.Message);
            }
        }

        /// <summary>
        /// Averaged form of GenerateSCTermA3A1: a3 over a1, blended with the same running-mean
        /// formula.
        /// </summary>
        private void GenerateSCTermA3A1_Averaging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        // Uses the same running-mean formula with the same count for every point,
                        // so all points in the range are weighted alike within one sweep.
                        this.RawDataInterface.DataBuffer[i] =
                            ((float)averaging.AveragingSweepCount * this.RawDataInterface.DataBuffer[i] + data) /
                            ((float)(averaging.AveragingSweepCount + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA3A1_Averaging" + ex.Message);
            }
        }

        /// <summary>
        /// Averaged form of GenerateSCTermA4A2: a4 over a2.
        /// </summary>
        private void GenerateSCTermA4A2_Averaging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);

                        this.RawDataInterface.DataBuffer[i] =
                            ((float)averaging.AveragingSweepCount * this.RawDataInterface.DataBuffer[i] + data) /
                            ((float)(averaging.AveragingSweepCount + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA4A2_Averaging" + ex.Message);
            }
        }

        /// <summary>
        /// Averaged form of GenerateSCTermA3A2: a3 over a2.
        /// </summary>
        private void GenerateSCTermA3A2_Averaging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        this.RawDataInterface.DataBuffer[i] =
                            ((float)averaging.AveragingSweepCount * this.RawDataInterface.DataBuffer[i] + data) /
                            ((float)(averaging.AveragingSweepCount + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA3A2_Averaging" + ex.Message);
            }
        }

        /// <summary>
        /// Averaged form of GenerateSCTermA4A1: a4 over a1.
        /// </summary>
        private void GenerateSCTermA4A1_Averaging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam processParams = ChannelComponents.PostProcessingParam;

                if (DoPostProcessing(processParams))
                {
                    SystemControl.Instance.SweepingPort = this.DrivingPort;

                    ChannelData channelData = ChannelComponents.ChannelData;

                    for (int i = processParams.StartIndex; i <= processParams.StopIndex; i++)
                    {
                        FloatComplex numer = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex denom = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = numer / denom;
                        InvertPhaseIfNeeded(ref data, i);
                        this.RawDataInterface.DataBuffer[i] =
                            ((float)averaging.AveragingSweepCount * this.RawDataInterface.DataBuffer[i] + data) /
                            ((float)(averaging.AveragingSweepCount + 1));
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSCTermA4A1_Averaging"+ex.Message);
            }
        }
        /// <summary>
        /// The constructor sets this to "SwitchCorrectionTerm"; the setter accepts any value,
        /// including null.
        /// </summary>
        public override string Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }
        #endregion

        /// <summary>
        /// True only for the ordered pairs (A1, A2), (A3, A4), (B1, B2) and (B3, B4), that is, the
        /// two a or two b receivers of ports 1 and 2 or of ports 3 and 4; order matters, so
        /// IsSpecialCombo checks both ways.
        /// </summary>
        private bool CheckForSpecial(ParamDefEnum firstParam,
            ParamDefEnum nextParam)
        {

            bool retVal = false;
            if (((firstParam == ParamDefEnum.A1) && (nextParam == ParamDefEnum.A2)) ||
                ((firstParam == ParamDefEnum.A3) && (nextParam == ParamDefEnum.A4)) ||
                ((firstParam == ParamDefEnum.B1) && (nextParam == ParamDefEnum.B2)) ||
                ((firstParam == ParamDefEnum.B3) && (nextParam == ParamDefEnum.B4)))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Tests the pair in both orders. Example: numerator A2 and denominator A1 fail the first
        /// check, (A2, A1), and pass the second, (A1, A2). A4 over A2 fails both and is not
        /// special.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            bool retVal = false;
            if (CheckForSpecial(this.numerator, this.denominator))
            {
                retVal = true;
            }
            else if (CheckForSpecial(this.denominator, this.numerator))
            {
                // Reached only when the reversed pair matches, that is, when the numerator holds
                // the lower-numbered receiver of a special pair.
                retVal = true;
            }
            return retVal;
        }
    }
}
