/*
 * Computes one ratio trace per sweep from the driving port's trace points, with ParamName choosing
 * the GenerateSij method. Each method divides the received wave b_i by the incident wave a_j for
 * every point in the post-processing range. It lets InvertPhaseIfNeeded adjust the ratio and
 * writes it to both the raw and the post-process buffers. The averaging path instead blends each
 * new ratio into the raw buffer's previous value, so that buffer carries state from sweep to
 * sweep. Every method checks DoPostProcessing and calls SetSweepingPort before reading any point.
 * Serialization stores the bit field, ports, waves, name and channel under fixed keys.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Security.Permissions;
using BrireZo;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary> S parameter defines which ratio of the B2/b1, 
    /// A1 and other responses in the traces and sets the DrivingPort 
    /// and ResponseEnum accordingly </summary>
    [Serializable]
    internal class SParameter : Response, ISerializable
    {
        #region Constructors and properties

        /// <summary>
        /// Deserialization constructor. Each key read here must match a key written in
        /// GetObjectData, or GetValue throws for the missing entry.
        /// </summary>
        private SParameter(SerializationInfo info, StreamingContext context)
        {
            // The stored type is taken from the current field value, so BitField must already hold
            // an array when this line runs.
            BitField = (ResponseTableBitField[])info.GetValue("BitField", this.BitField.GetType());

            // Enum fields already hold their default value at this point, so GetType() gives the
            // enum type that the stored value is cast back to.
            this.drivingPort = (MTEnum.PortNumberEnum)
                info.GetValue("DrivingPort", drivingPort.GetType());
            // SerializationInfo finds each entry by name, so these reads need not follow the order
            // of the writes.
            this.denominator = (MTEnum.ParamDefEnum)
                info.GetValue("Denominator", denominator.GetType());
            this.numerator = (MTEnum.ParamDefEnum)
                info.GetValue("Numerator", numerator.GetType());
            // ParamName is restored here, and it alone decides which ratio CalculateResponse
            // computes after loading.
            this.paramName = (MTEnum.ResponseEnum)
                info.GetValue("ParamName", paramName.GetType());
            // The label and the data buffers are not among the stored keys, so a restored object
            // does not get them from the stream.
            this.chanNum = (MTEnum.ChannelEnum)
                info.GetValue("ChanNum", chanNum.GetType());
        }

        /// <summary>
        /// Writes the same five keys the serialization constructor reads back. Renaming or removing
        /// a key here breaks restoring saved setups.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand,
             Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info,
               StreamingContext context)
        {
            // The whole array is stored as one object. The reader asks for the same array type, so
            // its element type must not change between save and load.
            info.AddValue("BitField", this.BitField);

            info.AddValue("DrivingPort", drivingPort);
            info.AddValue("Denominator", denominator);
            info.AddValue("Numerator", numerator);
            // The ParamName property is written here, while the constructor restores it straight
            // into paramName.
            info.AddValue("ParamName", ParamName);
            info.AddValue("ChanNum", chanNum);
        }


        /// <summary> Constructor </summary>
        /// <param name="chComponent">Channel Component</param>
        /// <param name="chanNum">Channel #</param>
        /// <param name="numer"> Numerator</param>
        /// <param name="denom"> Denominator</param>
        /// <param name="drivingPort"> Sweeping port</param>
        /// <param name="name">Name of the s param</param>
        /// <param name="label">Label</param>
        public SParameter(
            MTEnum.ChannelEnum chanNum,
            MTEnum.ParamDefEnum numer, MTEnum.ParamDefEnum denom,
            MTEnum.PortNumberEnum drivingPort, MTEnum.ResponseEnum name,
            string label, IIApplicationAccessPoint chComponent)
            : base(chComponent)
        {
            // Numerator, denominator and driving port are fixed here, because their property
            // setters ignore any assigned value.
            this.numerator = numer;
            // drivingPort decides which port's trace points every Generate method reads.
            this.denominator = denom;
            this.drivingPort = drivingPort;

            // Enable port & params
            this.BitField[(int)drivingPort].SetOn(this.numerator);
            // Both wave bits are set only in the driving port's row, so the other ports' rows stay
            // as the base class left them.
            this.BitField[(int)drivingPort].SetOn(this.denominator);

            // The name, not the waves, selects the Generate method. A name outside S11 to S44
            // makes both Calculate methods do nothing.
            this.paramName = name;
            // Stored once here, because the Label property's setter ignores later assignments.
            this.label = label;
            this.chanNum = chanNum;
        }

        /// <summary> Numerator of the response (i.e. the first letter of the "three
        /// letter" S-param)</summary>
        public override AC_MiddleTierPublic.MTEnum.ParamDefEnum Numerator
        { get { return this.numerator; } set { } }

        /// <summary>Denominator, second letter</summary>
        public override AC_MiddleTierPublic.MTEnum.ParamDefEnum Denominator
        { get { return this.denominator; } set { } }
        
        /// <summary>Which port the srcSweeper is driving to get the responses</summary>
        public override MTEnum.PortNumberEnum DrivingPort
        { get { return this.drivingPort; } set { } }

        /// <summary>
        /// Returns the raw buffer, so DataInterface and RawDataInterface are two views of the same
        /// field. Setting either one replaces both.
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
        /// A separate buffer from the raw one; none of the Generate methods here write to it.
        /// </summary>
        public IRatioData CorrectedDataInterface
        {
            get
            {
                return this.correctedDataInterface;
            }
            set
            {
                this.correctedDataInterface = value;
            }
        }


        /// <summary>
        /// The averaging methods read this buffer back as the previous average. If it is replaced
        /// between averaged sweeps, the next average builds on the new buffer's contents.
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
        /// Receives the same value as the raw buffer at every computed point; no method here reads
        /// it back.
        /// </summary>
        public IRatioData PostProcessDataInterface
        {
            get
            {
                return this.postProcessDataInterface;
            }
            set
            {
                this.postProcessDataInterface = value;
            }
        }

        #endregion // end Construct and properties


        /// <summary>
        /// b1/a1 for every point from StartIndex to StopIndex inclusive. The whole loop is skipped
        /// when DoPostProcessing returns false.
        /// </summary>
        private void GenerateS11()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                // DoPostProcessing receives the same parameter object whose indexes bound the loop
                // below.
                if (this.DoPostProcessing(PostProcessingParam))
                {
                    // The sweeping port is set before the trace points of DrivingPort are read.
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    // Both ends are inclusive: StartIndex 0 and StopIndex 200 write 201 points. If
                    // StartIndex is greater than StopIndex, nothing is written.
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        // Worked example: b1 = 1+1i over a1 = 2 gives 0.5+0.5i. Both waves come
                        // from the same point record iL.
                        FloatComplex val = b1 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // The raw and post-process buffers both receive the same ratio, so
                        // post-processing starts from the unaveraged value. If an exception is
                        // thrown, the points already written keep their new values and later
                        // points keep the old ones.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller sees a normal return.
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS11  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average across sweeps. AveragingSweepCount must be the number of sweeps already
        /// folded into the raw buffer.
        /// </summary>
        private void GenerateS11WAveraging()
        {
            try
            {
                // AveragingSweepCount is read again for every point, so all points use the same n
                // only if it stays fixed during the loop.
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                // When the check fails, every point keeps its previous average.
                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        // The ratio is phase-adjusted before it is averaged, so the running
                        // average is built from adjusted ratios.
                        FloatComplex val = b1 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // New = (n·old + val)/(n+1). For example, n=3, old=1, val=5 gives (3+5)/4
                        // = 2. With n=0 the buffer takes val alone, which drops any stale content.
                        // The raw buffer keeps the average so the next sweep can build on it.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS11  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// If S12 comes in for the user mode then Plug e/a1 into spectrum B
        /// and p/a1 into A.
        /// </summary>
        private void GenerateS12()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                // When this returns false the loop is skipped, and both buffers keep the previous
                // sweep's values.
                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;

                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        // The value read here is a2, so this trace is b1/a2.
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a2;
                        // Worked example: b1 = 2 and a2 = 1+1i give 1-1i.
                        FloatComplex val = b1 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // The chained assignment computes the value once and stores it first in
                        // the post-process buffer and then in the raw buffer.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS12  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Averaged form of the S12 ratio, using the same b1 and a2 waves as GenerateS12.
        /// </summary>
        private void GenerateS12WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        FloatComplex a2 = channelData.TracePoints[this.DrivingPort][iL].a2;
                        // Worked example: b1 = 2 and a2 = 2i give -i before averaging.
                        FloatComplex val = b1 / a2;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Same running average as S11: (n·old + val)/(n+1), with the previous
                        // average taken from the raw buffer.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS12  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// b2/a1. After any phase inversion, the active transmission coefficient may also be
        /// applied.
        /// </summary>
        private void GenerateS21()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        // Worked example: b2 = 3 and a1 = 1.5 give 2+0i.
                        FloatComplex val = b2 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);

                        // Apply the active transmission correction coefficient
                        if (SysCtrl.gpibData.gcCorrectionisOK)
                        {
                            // Complex multiply, applied after InvertPhaseIfNeeded, so the stored
                            // value includes both steps.
                            val = SysCtrl.gpibData.coeffActive * val;
                        }
                        // With correction on and coeffActive = 0+1i, val = 2 is stored as 0+2i, a
                        // 90-degree phase turn.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS21  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// b2/a1 averaged over sweeps. The active transmission coefficient may also be applied.
        /// </summary>
        private void GenerateS21WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                // The correction state is checked inside the loop for every point, in this
                // averaged path as well.
                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        FloatComplex val = b2 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Apply the active transmission correction coefficient
                        if (SysCtrl.gpibData.gcCorrectionisOK)
                        {
                            // The coefficient is applied to the new ratio before averaging, so the
                            // blend mixes the corrected value with whatever the raw buffer already
                            // held.
                            val = SysCtrl.gpibData.coeffActive * val;
                        }
                        // Running average (n·old + val)/(n+1). For example, n=1, old=2, val=4
                        // gives 3.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS21  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// This method and its averaging variant have no try/catch, so exceptions reach the caller
        /// of CalculateResponse.
        /// </summary>
        private void GenerateS22()
        {
            IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


            if (this.DoPostProcessing(PostProcessingParam))
            {
                this.SetSweepingPort(this.DrivingPort);
                ChannelData channelData = this.ChannelComponents.ChannelData;
                for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                {
                    FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                    FloatComplex a2 = channelData.TracePoints[this.DrivingPort][iL].a2;
                    // Worked example: b2 = 0.5 and a2 = 1 give 0.5+0i.
                    FloatComplex val = b2 / a2;

                    // Invert the phase if needed
                    this.InvertPhaseIfNeeded(ref val, iL);
                    // If an exception is thrown, the points already written keep their new values
                    // in both buffers.
                    this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                }
            }
        }


        /// <summary>
        /// Running average of b2/a2. Any exception propagates to the caller.
        /// </summary>
        private void GenerateS22WAveraging()
        {
            // Both objects are fetched before the check, and with no catch here any exception from
            // these reads reaches the caller too.
            IAveraging averagingControl = this.ChannelComponents.AveragingControl;
            IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


            if (this.DoPostProcessing(PostProcessingParam))
            {
                this.SetSweepingPort(this.DrivingPort);
                ChannelData channelData = this.ChannelComponents.ChannelData;
                for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                {
                    FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                    FloatComplex a2 = channelData.TracePoints[this.DrivingPort][iL].a2;
                    // Worked example for the average below: n = 4, old 0.5 and new 1 give (2 +
                    // 1)/5 = 0.6.
                    FloatComplex val = b2 / a2;

                    // Invert the phase if needed
                    this.InvertPhaseIfNeeded(ref val, iL);
                    // (n·old + val)/(n+1), using the raw buffer as the previous average.
                    this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                        ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                        (Single)(averagingControl.AveragingSweepCount + 1);
                }
            }
        }


        /// <summary>
        /// Received wave at port 1 over incident wave at port 3.
        /// </summary>
        private void GenerateS13()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    // Called before any trace point is read, on every sweep that passes the check.
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        // Worked example: b1 = 0.1 and a3 = 1 give 0.1.
                        FloatComplex val = b1 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS11  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b1/a3.
        /// </summary>
        private void GenerateS13WAveraging()
        {
            try
            {
                // The count this control holds is the n of the running average below.
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        FloatComplex val = b1 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 2, old 0.1 and new 0.4 give (0.2 + 0.4)/3 = 0.2.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS13  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 3 over incident wave at port 1.
        /// </summary>
        private void GenerateS31()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        // b3 is read from the driving port's point record, like every wave in
                        // these methods.
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        // Worked example: b3 = 1i and a1 = 1 give 0+1i.
                        FloatComplex val = b3 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS31  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b3/a1.
        /// </summary>
        private void GenerateS31WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        // The fresh ratio uses only this sweep's waves; earlier sweeps enter only
                        // through the raw buffer below.
                        FloatComplex val = b3 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // With n = 1, old 1i and new 3i, the value 2i is stored in both buffers.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS31  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 2 over incident wave at port 3.
        /// </summary>
        private void GenerateS23()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        // Worked example: b2 = 4 and a3 = 2 give 2+0i.
                        FloatComplex val = b2 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Only points in the index range are written; the others keep their
                        // earlier values.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS23  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b2/a3.
        /// </summary>
        private void GenerateS23WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        // Same b2/a3 ratio as GenerateS23, computed before averaging.
                        FloatComplex val = b2 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 9, old 1 and new 11 give (9 + 11)/10 = 2.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS23  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 3 over incident wave at port 2.
        /// </summary>
        private void GenerateS32()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a2 = channelData.TracePoints[this.DrivingPort][iL].a2;
                        // Worked example: b3 = 1 and a2 = 1i give -i.
                        FloatComplex val = b3 / a2;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS32  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b3/a2.
        /// </summary>
        private void GenerateS32WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a2 = channelData.TracePoints[this.DrivingPort][iL].a2;
                        // Same b3/a2 ratio as GenerateS32.
                        FloatComplex val = b3 / a2;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // With n = 3 and an old value of 0, a new value v is stored as v/4.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS32  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 3 over incident wave at port 3.
        /// </summary>
        private void GenerateS33()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        // Worked example: b3 = 0.2 and a3 = 1 give 0.2.
                        FloatComplex val = b3 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS33  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b3/a3.
        /// </summary>
        private void GenerateS33WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        FloatComplex val = b3 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // The count is converted to Single before multiplying, so the whole
                        // average is computed in float precision.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS33  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 1 over incident wave at port 4.
        /// </summary>
        private void GenerateS14()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        // Worked example: b1 = 1+1i and a4 = 1-1i give 0+1i.
                        FloatComplex val = b1 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS14  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b1/a4.
        /// </summary>
        private void GenerateS14WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b1 = channelData.TracePoints[this.DrivingPort][iL].b1;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        FloatComplex val = b1 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 1, old i and new -i give 0.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS14  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 2 over incident wave at port 4.
        /// </summary>
        private void GenerateS24()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        // Worked example: b2 = 6 and a4 = 3 give 2.
                        FloatComplex val = b2 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS24  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b2/a4.
        /// </summary>
        private void GenerateS24WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b2 = channelData.TracePoints[this.DrivingPort][iL].b2;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        FloatComplex val = b2 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 5, old 2 and new 8 give (10 + 8)/6 = 3.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS24  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 3 over incident wave at port 4.
        /// </summary>
        private void GenerateS34()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        // Worked example: b3 = 1 and a4 = 4 give 0.25.
                        FloatComplex val = b3 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS34  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b3/a4.
        /// </summary>
        private void GenerateS34WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b3 = channelData.TracePoints[this.DrivingPort][iL].b3;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        FloatComplex val = b3 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 3, old 0.25 and new 1.25 give (0.75 + 1.25)/4 = 0.5.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS34  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 4 over incident wave at port 1.
        /// </summary>
        private void GenerateS41()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        // Worked example: b4 = 2i and a1 = 2 give 0+1i.
                        FloatComplex val = b4 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS41  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b4/a1.
        /// </summary>
        private void GenerateS41WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a1 = channelData.TracePoints[this.DrivingPort][iL].a1;
                        FloatComplex val = b4 / a1;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 2, old 1 and new 4 give (2 + 4)/3 = 2.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS41  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 4 over incident wave at port 2.
        /// </summary>
        private void GenerateS42()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a2 = channelData.TracePoints[this.DrivingPort][iL].a2;
                        // Worked example: b4 = 1 and a2 = 2 give 0.5.
                        FloatComplex val = b4 / a2;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS42  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b4/a2.
        /// </summary>
        private void GenerateS42WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a2 = channelData.TracePoints[this.DrivingPort][iL].a2;
                        FloatComplex val = b4 / a2;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 1, old 0.5 and new 1.5 give 1.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS42  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 4 over incident wave at port 3.
        /// </summary>
        private void GenerateS43()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        // Worked example: b4 = 3 and a3 = 1 give 3.
                        FloatComplex val = b4 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS43  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b4/a3.
        /// </summary>
        private void GenerateS43WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a3 = channelData.TracePoints[this.DrivingPort][iL].a3;
                        FloatComplex val = b4 / a3;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 2, old 3 and new 0 give 2.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS43  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Received wave at port 4 over incident wave at port 4.
        /// </summary>
        private void GenerateS44()
        {
            try
            {
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        // Worked example: b4 = 0.3 and a4 = 1 give 0.3.
                        FloatComplex val = b4 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] = val;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS44  Message: " + ex.Message);
            }
        }


        /// <summary>
        /// Running average of b4/a4.
        /// </summary>
        private void GenerateS44WAveraging()
        {
            try
            {
                IAveraging averagingControl = this.ChannelComponents.AveragingControl;
                IPostProcessingParam PostProcessingParam = this.ChannelComponents.PostProcessingParam;


                if (this.DoPostProcessing(PostProcessingParam))
                {
                    this.SetSweepingPort(this.DrivingPort);
                    ChannelData channelData = this.ChannelComponents.ChannelData;
                    for (Int32 iL = PostProcessingParam.StartIndex; iL <= PostProcessingParam.StopIndex; iL++)
                    {
                        FloatComplex b4 = channelData.TracePoints[this.DrivingPort][iL].b4;
                        FloatComplex a4 = channelData.TracePoints[this.DrivingPort][iL].a4;
                        FloatComplex val = b4 / a4;

                        // Invert the phase if needed
                        this.InvertPhaseIfNeeded(ref val, iL);
                        // Worked example: n = 4, old 0.3 and new 0.8 give (1.2 + 0.8)/5 = 0.4.
                        this.RawDataInterface.DataBuffer[iL] = this.PostProcessDataInterface.DataBuffer[iL] =
                            ((Single)averagingControl.AveragingSweepCount * this.RawDataInterface.DataBuffer[iL] + val) /
                            (Single)(averagingControl.AveragingSweepCount + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateS44  Message: " + ex.Message);
            }
        }


        /// <summary>Calculates the ratio trace selected by the parameter name</summary>
        public override void CalculateResponse()
        {
            // Dispatch is by ParamName alone. Numerator and Denominator do not choose the waves
            // used.
            switch (this.ParamName)
            {
                // A new response name needs its own Generate methods and a case in both switches;
                // otherwise it falls to the default.
                case MTEnum.ResponseEnum.S11:
                    this.GenerateS11();
                    break;
                case MTEnum.ResponseEnum.S12:
                    this.GenerateS12();
                    break;
                case MTEnum.ResponseEnum.S21:
                    this.GenerateS21();
                    break;
                case MTEnum.ResponseEnum.S22:
                    this.GenerateS22();
                    break;
                case MTEnum.ResponseEnum.S13:
                    this.GenerateS13();
                    break;
                case MTEnum.ResponseEnum.S23:
                    this.GenerateS23();
                    break;
                case MTEnum.ResponseEnum.S31:
                    this.GenerateS31();
                    break;
                case MTEnum.ResponseEnum.S32:
                    this.GenerateS32();
                    break;
                case MTEnum.ResponseEnum.S33:
                    this.GenerateS33();
                    break;
                case MTEnum.ResponseEnum.S14:
                    this.GenerateS14();
                    break;
                case MTEnum.ResponseEnum.S24:
                    this.GenerateS24();
                    break;
                case MTEnum.ResponseEnum.S34:
                    this.GenerateS34();
                    break;
                case MTEnum.ResponseEnum.S41:
                    this.GenerateS41();
                    break;
                case MTEnum.ResponseEnum.S42:
                    this.GenerateS42();
                    break;
                case MTEnum.ResponseEnum.S43:
                    this.GenerateS43();
                    break;
                case MTEnum.ResponseEnum.S44:
                    this.GenerateS44();
                    break;
                // Any other response name leaves both buffers unchanged.
                default:
                    break;
            }
        }


        /// <summary>Calculates the ratio trace selected by the parameter name, averaged over sweeps</summary>
        public override void CalculateResponseWAveraging()
        {
            // Each case must call the averaging variant that matches the non-averaged case above,
            // so both paths produce the same ratio.
            switch (this.ParamName)
            {
                // ParamName is read once per call, so a change during a sweep takes effect at the
                // next call.
                case MTEnum.ResponseEnum.S11:
                    this.GenerateS11WAveraging();
                    break;
                case MTEnum.ResponseEnum.S12:
                    this.GenerateS12WAveraging();
                    break;
                case MTEnum.ResponseEnum.S21:
                    this.GenerateS21WAveraging();
                    break;
                case MTEnum.ResponseEnum.S22:
                    this.GenerateS22WAveraging();
                    break;
                case MTEnum.ResponseEnum.S13:
                    this.GenerateS13WAveraging();
                    break;
                case MTEnum.ResponseEnum.S23:
                    this.GenerateS23WAveraging();
                    break;
                case MTEnum.ResponseEnum.S31:
                    this.GenerateS31WAveraging();
                    break;
                case MTEnum.ResponseEnum.S32:
                    this.GenerateS32WAveraging();
                    break;
                case MTEnum.ResponseEnum.S33:
                    this.GenerateS33WAveraging();
                    break;
                case MTEnum.ResponseEnum.S14:
                    this.GenerateS14WAveraging();
                    break;
                case MTEnum.ResponseEnum.S24:
                    this.GenerateS24WAveraging();
                    break;
                case MTEnum.ResponseEnum.S34:
                    this.GenerateS34WAveraging();
                    break;
                case MTEnum.ResponseEnum.S41:
                    this.GenerateS41WAveraging();
                    break;
                case MTEnum.ResponseEnum.S42:
                    this.GenerateS42WAveraging();
                    break;
                case MTEnum.ResponseEnum.S43:
                    this.GenerateS43WAveraging();
                    break;
                case MTEnum.ResponseEnum.S44:
                    this.GenerateS44WAveraging();
                    break;
                // Any other response name leaves the running average unchanged.
                default:
                    break;
            }
        }


        /// <summary>Label of the response</summary>
        public override string Label
        { get { return this.label; } set { } }


        /// <summary>
        /// This response is never treated as a special combination.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            return false;
        }
    }
}
