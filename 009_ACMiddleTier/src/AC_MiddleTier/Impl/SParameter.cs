/*
 * Computes one measured response of a channel and writes it point by point into shared data
 * buffers. The response is either a fixed S-parameter ratio of a b reading over an a reading, or a
 * general ratio of two selected readings. CalculateResponse and CalculateResponseWAveraging pick a
 * generator by ParamName. Each generator asks DoPostProcessing whether to run, sets SweepingPort
 * on the SystemControl instance to DrivingPort, and loops over the post-processing index range,
 * dividing two complex readings from ChannelData.TracePoints for the driving port and passing the
 * ratio through InvertPhaseIfNeeded. The averaging variants fold each new ratio into a running
 * mean of the value already stored, and custom ISerializable support saves the defining enums and
 * the bit field.
 */
using System;
using CenterSpace.NMath.Core;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Represents a response defined by a numerator reading, a denominator reading and the port
    /// that drives the stimulus. The constructors mark both readings in the BitField entry for that
    /// port, and IsProperSParam and SetParameters compare and replace that same entry's mask, so
    /// the entry and the three enum fields describe one measurement together.
    /// </summary>
    [Serializable()]
    class SParameter : Response, ISerializable
    {
        /// <summary>
        /// Backing store for both DataInterface and RawDataInterface, so the two properties always
        /// read and write this same reference. Every S-parameter generator writes here, and the
        /// averaging ones also read the previous value at each index from here.
        /// </summary>
        private IRatioData rawDataInterface;
        /// <summary>
        /// Reachable only through CorrectedDataInterface; no method of this class reads or fills
        /// its buffer.
        /// </summary>
        private IRatioData correctedDataInterface;
        /// <summary>
        /// Receives the same value as the raw buffer at every point the S-parameter generators and
        /// GenerateBxOrAxOver1 process, so after such a calculation the two buffers agree over
        /// StartIndex..StopIndex.
        /// </summary>
        private IRatioData postProcessDataInterface;

        /// <summary>
        /// Deserialization constructor paired with GetObjectData; each key read here must match a
        /// key written there, or GetValue fails. For the enum fields the requested type comes from
        /// GetType on the field's current default value, which still yields the enum type, and the
        /// result is cast back. The three IRatioData references are not part of the serialized
        /// data, so a deserialized instance starts with them null until they are assigned again.
        /// </summary>
        protected SParameter(SerializationInfo info, StreamingContext context)
        {
            BitField = (ResponseTableBitField[])info.GetValue("BitField", BitField.GetType());
            drivingPort = (MTEnum.PortNumberEnum)info.GetValue("DrivingPort", drivingPort.GetType());
            denominator = (MTEnum.ParamDefEnum)info.GetValue("Denominator", denominator.GetType());
            numerator = (MTEnum.ParamDefEnum)info.GetValue("Numerator", numerator.GetType());
            // Read into the field, while GetObjectData writes this key from the ParamName
            // property, so both ends must keep referring to the same value.
            paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", paramName.GetType());
            chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", chanNum.GetType());
        }
        /// <summary>
        /// Writes the six values the protected constructor reads back, under the same keys.
        /// Renaming a key here without renaming it there breaks reading previously saved data.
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
        /// <summary>
        /// Builds a response from its two readings and driving port, and stores the channel, name
        /// and label as given. Only the BitField entry whose index is the integer value of
        /// drivingPort is touched, so the array must already hold an entry at that index.
        /// </summary>
        public SParameter(MTEnum.ChannelEnum chanNum, MTEnum.ParamDefEnum numer,
            MTEnum.ParamDefEnum denom, MTEnum.PortNumberEnum drivingPort,
            MTEnum.ResponseEnum name, string label)
        {
            numerator = numer;
            denominator = denom;
            this.drivingPort = drivingPort;
            // Both readings are switched on in the driving port's entry. IsProperSParam later
            // compares that entry's Mask with a caller's mask, so a match needs the mask these two
            // SetOn calls produce.
            BitField[(int)drivingPort].SetOn(numerator);
            BitField[(int)drivingPort].SetOn(denominator);
            paramName = name;
            this.label = label;
            this.chanNum = chanNum;
        }

        /// <summary>
        /// Reports the numerator set by a constructor or by SetParameters. Only the BA and AX paths
        /// use it for computation, through GetFloatData; the fixed S-parameter generators pick
        /// their receivers by name.
        /// </summary>
        public override MTEnum.ParamDefEnum Numerator
        {
            get
            {
                return numerator;
            }
            set
            {
                //error
            }
        }

        /// <summary>
        /// Tells whether this response already stands for the given numerator, denominator, driving
        /// port and mask, checking them in that order and returning false at the first difference.
        /// The mask is looked up in the entry for the caller's drivingPort, which by then equals
        /// this instance's own port. Example: a response of B2 over A1 on a port matches a call
        /// with B2, A1 and that same port only if that port's entry has Mask equal to msk.
        /// </summary>
        internal bool IsProperSParam(MTEnum.ParamDefEnum numerator,
            MTEnum.ParamDefEnum denominator, MTEnum.PortNumberEnum drivingPort, ushort msk)
        {
            if (this.numerator != numerator)
                return false;

            if (this.denominator != denominator)
                return false;

            if (this.drivingPort != drivingPort)
                return false;

            if (BitField[(int)drivingPort].Mask != msk)
                return false;

            return true;
        }

        /// <summary>
        /// Counterpart of IsProperSParam that overwrites the same four values in place. The mask is
        /// assigned directly rather than rebuilt with SetOn, and ParamName, the label, the channel
        /// and every other port's bit field entry are left as they were.
        /// </summary>
        internal void SetParameters(MTEnum.ParamDefEnum numerator,
            MTEnum.ParamDefEnum denominator, MTEnum.PortNumberEnum drivingPort, ushort msk)
        {
            this.numerator = numerator;
            this.denominator = denominator;
            this.drivingPort = drivingPort;
            BitField[(int)drivingPort].Mask = msk;
        }

        /// <summary>
        /// Reports the denominator set by a constructor or by SetParameters; like Numerator, it
        /// drives computation only on the BA and AX paths.
        /// </summary>
        public override MTEnum.ParamDefEnum Denominator
        {
            get
            {
                return denominator;
            }
            set
            {
                //error
            }
        }

        /// <summary>
        /// Selects the TracePoints slice every generator reads and is the value each generator
        /// writes to SystemControl.Instance.SweepingPort.
        /// </summary>
        public override MTEnum.PortNumberEnum DrivingPort
        {
            get
            {
                return drivingPort;
            }
            set
            {
                //error
            }
        }

        /// <summary>
        /// Override of the base data interface that aliases RawDataInterface; setting either one
        /// replaces the buffer the S-parameter generators read old values from and write new ones
        /// to.
        /// </summary>
        public override IRatioData DataInterface
        {
            get
            {
                return rawDataInterface;
            }
            set
            {
                rawDataInterface = value;
            }
        }

        /// <summary>
        /// Plain holder for a corrected-data interface; nothing in this class fills or reads it.
        /// </summary>
        public IRatioData CorrectedDataInterface
        {
            get
            {
                return correctedDataInterface;
            }
            set
            {
                correctedDataInterface = value;
            }
        }
        /// <summary>
        /// Must be non-null before any S-parameter generator or GenerateBxOrAxOver1 runs, because
        /// each processed point is written here, and the averaging S-parameter generators read the
        /// previous value at the same index from here first.
        /// </summary>
        public IRatioData RawDataInterface
        {
            get
            {
                return rawDataInterface;
            }
            set
            {
                rawDataInterface = value;
            }
        }
        /// <summary>
        /// Must also be set before the S-parameter generators or GenerateBxOrAxOver1 run, since
        /// they write each point here; GenerateBxOrAxOver1WAveraging does not touch it.
        /// </summary>
        public IRatioData PostProcessDataInterface
        {
            get
            {
                return postProcessDataInterface;
            }
            set
            {
                postProcessDataInterface = value;
            }
        }

        /// <summary>
        /// Picks one complex reading from the trace point at index for the given port: A1 to A4 and
        /// B1 to B4 map to the matching a and b fields, and Constant maps to
        /// IntMTConstants.OneComplex. Any ParamDefEnum value outside these nine cases keeps the
        /// initial value. Example: numerator B2 over denominator Constant yields b2 / OneComplex
        /// for each point.
        /// </summary>
        private FloatComplex GetFloatData(ChannelData channelData, int index, AC_MiddleTierPublic.MTEnum.PortNumberEnum port, AC_MiddleTierPublic.MTEnum.ParamDefEnum param)
        {
            FloatComplex data = new FloatComplex(1, 0);
            switch (param)
            {
                case MTEnum.ParamDefEnum.A1:
                    data = channelData.TracePoints[port][index].a1;
                    break;
                case MTEnum.ParamDefEnum.A2:
                    data = channelData.TracePoints[port][index].a2;
                    break;
                case MTEnum.ParamDefEnum.A3:
                    data = channelData.TracePoints[port][index].a3;
                    break;
                case MTEnum.ParamDefEnum.A4:
                    data = channelData.TracePoints[port][index].a4;
                    break;
                case MTEnum.ParamDefEnum.B1:
                    data = channelData.TracePoints[port][index].b1;
                    break;
                case MTEnum.ParamDefEnum.B2:
                    data = channelData.TracePoints[port][index].b2;
                    break;
                case MTEnum.ParamDefEnum.B3:
                    data = channelData.TracePoints[port][index].b3;
                    break;
                case MTEnum.ParamDefEnum.B4:
                    data = channelData.TracePoints[port][index].b4;
                    break;
                case MTEnum.ParamDefEnum.Constant:
                    data = IntMTConstants.OneComplex;
                    break;
            }
            return data;
        }

        #region calculate response methods

        //method for Bx/Ax methods when averaging is not on
        private void GenerateBxOrAxOver1()
        {
            // Unlike the fixed S-parameter generators, this path takes both readings from the
            // Numerator and Denominator fields through GetFloatData, so any pair of receivers, or
            // one receiver and a constant, can form the ratio. It has no try/catch, so an
            // exception from the data sources reaches the caller of CalculateResponse.
            IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
            ChannelData channelData = ChannelComponents.ChannelData;
            // When DoPostProcessing returns false nothing is computed, and the buffers keep
            // whatever the previous calculation left in them.
            if (DoPostProcessing(postProcess))
            {
                // The shared SystemControl instance gets this response's driving port before any
                // point is computed; every generator here does the same, so the generator that ran
                // last decides the value left there.
                SystemControl.Instance.SweepingPort = DrivingPort;
                // The range is inclusive: StartIndex 0 and StopIndex 200 process 201 points, and a
                // StartIndex above StopIndex processes none.
                for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                {
                    //get the numerator and denominator as floatcomplex values - this method has no calcultion, it returns 1 + 0i as a floatcomplex if needed
                    FloatComplex num = GetFloatData(channelData, i, DrivingPort, Numerator);
                    FloatComplex den = GetFloatData(channelData, i, DrivingPort, Denominator);
                    // Complex division; with numerator B1 and denominator Constant this is b1 / (1
                    // + 0i), which leaves b1 unchanged.
                    FloatComplex data = num / den;
                    // The ratio is passed by reference together with the point index, so
                    // InvertPhaseIfNeeded can replace it in place before it is stored.
                    InvertPhaseIfNeeded(ref data, i);
                    // The chained assignment evaluates the ratio once and stores that same value
                    // into the raw and post-process buffers.
                    RawDataInterface.DataBuffer[i] =
                        PostProcessDataInterface.DataBuffer[i] = data;
                }
            }
        }

        /// <summary>
        /// Averaging counterpart of GenerateBxOrAxOver1. Its results go to the inherited
        /// DataBuffer, not to RawDataInterface or PostProcessDataInterface, and like its
        /// counterpart it has no try/catch.
        /// </summary>
        private void GenerateBxOrAxOver1WAveraging()
        {
            // Read once before the loop; AveragingSweepCount acts as the weight of the value
            // already stored, that is the number of sweeps folded into it so far.
            IAveraging averaging = ChannelComponents.AveragingControl;
            IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
            ChannelData channelData = ChannelComponents.ChannelData;
            if (DoPostProcessing(postProcess))
            {
                SystemControl.Instance.SweepingPort = DrivingPort;
                for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                {
                    //get the numerator and denominator as floatcomplex values - this method has no calcultion, it returns 1 + 0i as a floatcomplex if needed
                    FloatComplex num = GetFloatData(channelData, i, DrivingPort, Numerator);
                    FloatComplex den = GetFloatData(channelData, i, DrivingPort, Denominator);
                    FloatComplex data = num / den;

                    // Ratios that involve Constant on either side skip InvertPhaseIfNeeded and are
                    // averaged after conversion by ConvertRIToLinMagPhase, then turned back with
                    // ConvertLinMagPhaseToRI; every other pairing is inverted if needed and
                    // averaged directly on the complex values.
                    if (Denominator == MTEnum.ParamDefEnum.Constant || Numerator == MTEnum.ParamDefEnum.Constant)
                    {
                        //no need to invert, but do need these to be converted to magphase and back
                        data = ConvertRIToLinMagPhase(data);
                        // The stored value is converted as well, so the old mean and the new
                        // sample are combined in the same representation before the result is
                        // converted back for storage.
                        FloatComplex dataSoFar = ConvertRIToLinMagPhase(DataBuffer[i]);
                        // Running mean: with count n the stored value weighs n and the new sample
                        // weighs 1. Example: n = 3, stored 2, new 6 gives (3 * 2 + 6) / 4 = 3.
                        // With n = 0 the result is just the new sample, whatever the buffer held
                        // before.
                        dataSoFar = ((float)averaging.AveragingSweepCount * dataSoFar + data) /
                            (averaging.AveragingSweepCount + 1);
                        DataBuffer[i] = ConvertLinMagPhaseToRI(dataSoFar);
                    }
                    else //regular averaging all else
                    {
                        // In this branch the phase is inverted before averaging, so each sample
                        // enters the mean already inverted where needed.
                        InvertPhaseIfNeeded(ref data, i);
                        // Same running mean as the branch above, but on real and imaginary parts
                        // directly; the buffer is read and written at the same index.
                        DataBuffer[i] = (averaging.AveragingSweepCount *
                            DataBuffer[i] + data) / (averaging.AveragingSweepCount + 1);
                    }
                }
            }
        }

        /// <summary>
        /// S11 is computed as b1 / a1 from the driving port's trace points; the Numerator and
        /// Denominator fields are not consulted. An exception inside is written to the event log
        /// and not rethrown, so points before the failure keep their new values and later points
        /// keep their old ones.
        /// </summary>
        private void GenerateS11()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                // The post-processing parameters are fetched before the check, while channel data
                // is fetched only once the check has passed.
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        // The receiver fields follow the name of the response: in Sxy the
                        // numerator is bx and the denominator is ay, here b1 and a1.
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS11  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// Averaging form of GenerateS11. The previous value is read from the raw buffer at the
        /// same index and the new mean is written to both buffers, so the post-process buffer's old
        /// content plays no part in the average.
        /// </summary>
        private void GenerateS11WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        // Example: AveragingSweepCount 1, stored 0.4 + 0.2i, new ratio 0.6 + 0i
                        // gives (0.4 + 0.2i + 0.6) / 2 = 0.5 + 0.1i in both buffers.
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                // Only the exception message is logged; the text names GenerateS11 for this
                // averaging path too.
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS11  Message: " + e1.Message);
            }

        }

        /// <summary>
        /// b1 over a2 from the driving port's trace points, stored unaveraged in both buffers;
        /// failures are logged and swallowed as in GenerateS11.
        /// </summary>
        private void GenerateS12()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        // Both readings come from the slice for DrivingPort, even though the
                        // denominator belongs to the second receiver pair.
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS12  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b1 over a2 folded into the running mean held in the raw buffer, with the result mirrored
        /// into the post-process buffer.
        /// </summary>
        private void GenerateS12WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS12  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b2 over a1 is the only fixed ratio with an extra step: after phase inversion it is
        /// multiplied by gpibData.coeffActive whenever gcCorrectionisOK is set on the SystemControl
        /// instance.
        /// </summary>
        private void GenerateS21()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        // Inversion comes before the correction, so coeffActive multiplies the
                        // already inverted ratio, and both buffers then receive the corrected
                        // value.
                        InvertPhaseIfNeeded(ref data, i);
                        // Get post processed data:
                        if (SystemControl.Instance.gpibData.gcCorrectionisOK)
                        {
                            //only when gc correction is on and OK
                            data = SystemControl.Instance.gpibData.coeffActive * data;
                        }
                        // With the correction flag clear, the stored value is the plain
                        // inverted-if-needed b2 / a1.
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS21  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// Averaging form of GenerateS21; the correction is applied to each new sample before it
        /// enters the running mean, never to the stored mean.
        /// </summary>
        private void GenerateS21WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        // The flag is read again for every point, so a change made while the loop
                        // runs affects only the points processed after it.
                        if (SystemControl.Instance.gpibData.gcCorrectionisOK)
                        {
                            //only when gc correction is on and OK
                            data = SystemControl.Instance.gpibData.coeffActive * data;
                        }
                        // Running mean over corrected samples, read from and written back to the
                        // raw buffer and mirrored into the post-process buffer.
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS21  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b2 over a2. Unlike the other fixed S-parameter generators it has no try/catch, so an
        /// exception, for example from a missing data interface, propagates to the caller of
        /// CalculateResponse.
        /// </summary>
        private void GenerateS22()
        {
            IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
            if (DoPostProcessing(postProcess))
            {
                SystemControl.Instance.SweepingPort = DrivingPort;
                ChannelData channelData = ChannelComponents.ChannelData;
                for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                {
                    FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                    FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                    FloatComplex data = num / den;
                    InvertPhaseIfNeeded(ref data, i);
                    // Both buffers must be non-null here, since no handler catches a failure in
                    // this method.
                    RawDataInterface.DataBuffer[i] =
                        PostProcessDataInterface.DataBuffer[i] = data;
                }
            }
        }
        /// <summary>
        /// Averaging form of GenerateS22, likewise without exception handling; a failure leaves
        /// earlier points averaged and later points untouched.
        /// </summary>
        private void GenerateS22WAveraging()
        {
            IAveraging averaging = ChannelComponents.AveragingControl;
            IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
            if (DoPostProcessing(postProcess))
            {
                SystemControl.Instance.SweepingPort = DrivingPort;
                ChannelData channelData = ChannelComponents.ChannelData;
                for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                {
                    FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                    FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                    FloatComplex data = num / den;
                    InvertPhaseIfNeeded(ref data, i);
                    // Example: AveragingSweepCount 4, stored 1 + 1i, new 2 - 4i gives (4 + 4i + 2
                    // - 4i) / 5 = 1.2 + 0i.
                    RawDataInterface.DataBuffer[i] =
                        PostProcessDataInterface.DataBuffer[i] =
                        (averaging.AveragingSweepCount *
                        RawDataInterface.DataBuffer[i] + data) /
                        (averaging.AveragingSweepCount + 1);
                }
            }
        }

        /// <summary>
        /// b1 over a3 from the driving port's trace points; the a3 value must be present in that
        /// slice for the result to mean anything.
        /// </summary>
        private void GenerateS13()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS13  Message: " + e1.Message);
            }

        }
        /// <summary>
        /// b1 over a3 folded into the raw buffer's running mean and mirrored to the post-process
        /// buffer.
        /// </summary>
        private void GenerateS13WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS13  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b3 over a1, stored unaveraged in both buffers; errors are logged and swallowed.
        /// </summary>
        private void GenerateS31()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS31  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b3 over a1 averaged with the same weight formula as the other averaging generators.
        /// </summary>
        private void GenerateS31WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS31  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b2 over a3 from the driving port's trace points, with phase inversion and no gain
        /// correction.
        /// </summary>
        private void GenerateS23()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS23  Message: " + e1.Message);
            }

        }
        /// <summary>
        /// b2 over a3 averaged into the raw buffer; only GenerateS21WAveraging applies coeffActive,
        /// this one does not.
        /// </summary>
        private void GenerateS23WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS23  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b3 over a2, stored unaveraged in both buffers.
        /// </summary>
        private void GenerateS32()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS32  Message: " + e1.Message);
            }

        }
        /// <summary>
        /// b3 over a2 averaged into the raw buffer and mirrored into the post-process buffer.
        /// </summary>
        private void GenerateS32WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS32  Message: " + e1.Message);
            }

        }

        /// <summary>
        /// b3 over a3 from the driving port's trace points; reflection-type terms such as this one
        /// differ from the others only in which fields are read.
        /// </summary>
        private void GenerateS33()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS33  Message: " + e1.Message);
            }

        }
        /// <summary>
        /// b3 over a3 averaged; with AveragingSweepCount 0 the first call simply overwrites both
        /// buffers with the new ratio.
        /// </summary>
        private void GenerateS33WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS33  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b1 over a4; the fourth receiver pair is read from the same driving-port slice as all the
        /// other readings.
        /// </summary>
        private void GenerateS14()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS14  Message: " + e1.Message);
            }

        }
        /// <summary>
        /// b1 over a4 averaged into the raw buffer with the same running mean.
        /// </summary>
        private void GenerateS14WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b1;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS14  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b2 over a4, stored unaveraged in both buffers; errors are logged and swallowed.
        /// </summary>
        private void GenerateS24()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS24  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b2 over a4 averaged into the raw buffer and mirrored into the post-process buffer.
        /// </summary>
        private void GenerateS24WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b2;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS24  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b3 over a4, stored unaveraged in both buffers.
        /// </summary>
        private void GenerateS34()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS34  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b3 over a4 averaged into the raw buffer.
        /// </summary>
        private void GenerateS34WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b3;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS34  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b4 over a1, stored unaveraged in both buffers.
        /// </summary>
        private void GenerateS41()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS41  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b4 over a1 averaged into the raw buffer and mirrored into the post-process buffer.
        /// </summary>
        private void GenerateS41WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a1;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS41  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b4 over a2, stored unaveraged in both buffers.
        /// </summary>
        private void GenerateS42()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS42  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b4 over a2 averaged into the raw buffer.
        /// </summary>
        private void GenerateS42WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a2;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS42  Message: " + e1.Message);
            }
        }

        /// <summary>
        /// b4 over a3, stored unaveraged in both buffers.
        /// </summary>
        private void GenerateS43()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS43  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b4 over a3 averaged into the raw buffer and mirrored into the post-process buffer.
        /// </summary>
        private void GenerateS43WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a3;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS43  Message: " + e1.Message);
            }

        }

        /// <summary>
        /// b4 over a4, the last of the sixteen fixed ratios, stored unaveraged in both buffers.
        /// </summary>
        private void GenerateS44()
        {
            try
            {
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] = data;
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS44  Message: " + e1.Message);
            }
        }
        /// <summary>
        /// b4 over a4 averaged into the raw buffer with the same weighting as every other averaging
        /// generator.
        /// </summary>
        private void GenerateS44WAveraging()
        {
            try
            {
                IAveraging averaging = ChannelComponents.AveragingControl;
                IPostProcessingParam postProcess = ChannelComponents.PostProcessingParam;
                if (DoPostProcessing(postProcess))
                {
                    SystemControl.Instance.SweepingPort = DrivingPort;
                    ChannelData channelData = ChannelComponents.ChannelData;
                    for (int i = postProcess.StartIndex; i <= postProcess.StopIndex; ++i)
                    {
                        FloatComplex num = channelData.TracePoints[DrivingPort][i].b4;
                        FloatComplex den = channelData.TracePoints[DrivingPort][i].a4;
                        FloatComplex data = num / den;
                        InvertPhaseIfNeeded(ref data, i);
                        RawDataInterface.DataBuffer[i] =
                            PostProcessDataInterface.DataBuffer[i] =
                            (averaging.AveragingSweepCount *
                            RawDataInterface.DataBuffer[i] + data) /
                            (averaging.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS44  Message: " + e1.Message);
            }
        }


        /// <summary>
        /// Dispatches on ParamName to a non-averaging generator. The sixteen S-parameters map one
        /// to one, BA and AX share GenerateBxOrAxOver1, and any other ResponseEnum value computes
        /// nothing and leaves every buffer as it was.
        /// </summary>
        public override void CalculateResponse()
        {
            switch (ParamName)
            {
                case MTEnum.ResponseEnum.S11:
                    GenerateS11();
                    break;
                case MTEnum.ResponseEnum.S12:
                    GenerateS12();
                    break;
                case MTEnum.ResponseEnum.S21:
                    GenerateS21();
                    break;
                case MTEnum.ResponseEnum.S22:
                    GenerateS22();
                    break;
                case MTEnum.ResponseEnum.S13:
                    GenerateS13();
                    break;
                case MTEnum.ResponseEnum.S23:
                    GenerateS23();
                    break;
                case MTEnum.ResponseEnum.S31:
                    GenerateS31();
                    break;
                case MTEnum.ResponseEnum.S32:
                    GenerateS32();
                    break;
                case MTEnum.ResponseEnum.S33:
                    GenerateS33();
                    break;
                case MTEnum.ResponseEnum.S14:
                    GenerateS14();
                    break;
                case MTEnum.ResponseEnum.S24:
                    GenerateS24();
                    break;
                case MTEnum.ResponseEnum.S34:
                    GenerateS34();
                    break;
                case MTEnum.ResponseEnum.S41:
                    GenerateS41();
                    break;
                case MTEnum.ResponseEnum.S42:
                    GenerateS42();
                    break;
                case MTEnum.ResponseEnum.S43:
                    GenerateS43();
                    break;
                case MTEnum.ResponseEnum.S44:
                    GenerateS44();
                    break;
                // BA and AX share one generator because it builds the ratio from the Numerator and
                // Denominator fields rather than from fixed receivers.
                case MTEnum.ResponseEnum.BA:
                case MTEnum.ResponseEnum.AX:
                    GenerateBxOrAxOver1();
                    break;
            }
        }

        /// <summary>
        /// Same dispatch table as CalculateResponse, but routed to the averaging generators; a new
        /// response kind needs a case in both switches, or one of the two modes will silently skip
        /// it.
        /// </summary>
        public override void CalculateResponseWAveraging()
        {
            switch (ParamName)
            {
                case MTEnum.ResponseEnum.S11:
                    GenerateS11WAveraging();
                    break;
                case MTEnum.ResponseEnum.S12:
                    GenerateS12WAveraging();
                    break;
                case MTEnum.ResponseEnum.S21:
                    GenerateS21WAveraging();
                    break;
                case MTEnum.ResponseEnum.S22:
                    GenerateS22WAveraging();
                    break;
                case MTEnum.ResponseEnum.S13:
                    GenerateS13WAveraging();
                    break;
                case MTEnum.ResponseEnum.S23:
                    GenerateS23WAveraging();
                    break;
                case MTEnum.ResponseEnum.S31:
                    GenerateS31WAveraging();
                    break;
                case MTEnum.ResponseEnum.S32:
                    GenerateS32WAveraging();
                    break;
                case MTEnum.ResponseEnum.S33:
                    GenerateS33WAveraging();
                    break;
                case MTEnum.ResponseEnum.S14:
                    GenerateS14WAveraging();
                    break;
                case MTEnum.ResponseEnum.S24:
                    GenerateS24WAveraging();
                    break;
                case MTEnum.ResponseEnum.S34:
                    GenerateS34WAveraging();
                    break;
                case MTEnum.ResponseEnum.S41:
                    GenerateS41WAveraging();
                    break;
                case MTEnum.ResponseEnum.S42:
                    GenerateS42WAveraging();
                    break;
                case MTEnum.ResponseEnum.S43:
                    GenerateS43WAveraging();
                    break;
                case MTEnum.ResponseEnum.S44:
                    GenerateS44WAveraging();
                    break;
                // BA and AX again share one generator, the averaging one that writes to the
                // inherited DataBuffer.
                case MTEnum.ResponseEnum.BA:
                case MTEnum.ResponseEnum.AX:
                    GenerateBxOrAxOver1WAveraging();
                    break;
            }
        }
        #endregion calculate response methods

        /// <summary>
        /// Returns the label given to the constructor.
        /// </summary>
        public override string Label
        {
            get
            {
                return label;
            }
            set
            {
                //error
            }
        }

        /// <summary>
        /// Returns false for every instance of this class.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            return false;
        }

        /// <summary>
        /// The same settings for a response that belongs to a channel's access point.
        /// </summary>
        public SParameter(MTEnum.ChannelEnum chanNum, MTEnum.ParamDefEnum numer,
            MTEnum.ParamDefEnum denom, MTEnum.PortNumberEnum drivingPort,
            MTEnum.ResponseEnum name, string label, IIApplicationAccessPoint accessPt)
            : base(accessPt)
        {
            // Same field setup as the constructor without an access point, with the access point
            // handed to the base constructor first; a change to one constructor should be made in
            // the other as well.
            numerator = numer;
            denominator = denom;
            this.drivingPort = drivingPort;
            // As in the other constructor, both readings are marked only in the driving port's bit
            // field entry.
            BitField[(int)drivingPort].SetOn(numerator);
            BitField[(int)drivingPort].SetOn(denominator);
            paramName = name;
            this.label = label;
            this.chanNum = chanNum;
        }
    }
}
