/*
 * Turns the DC readings of a channel's trace points into a mean optical power trace by scaling
 * them with a responsivity value. The responsivity is changed through a clamped property that
 * notifies listeners and asks for a sweep restart. It is also written and read during
 * serialization alongside the base class state. CalculateResponse reads the selected DC value at
 * each point of the post-processing range and writes the scaled result into the data buffer.
 */
using System;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class MeanOpticalPowerResponse : ExternalAnalogIn, IMeanOpticalPowerResponse
    {
        private float responsivity = .65f;
        public MeanOpticalPowerResponse(ChannelEnum chanNum, ParamDefEnum numer, ResponseEnum name, string label,
            float dftlResponsivity)
            : base(chanNum, numer, name, label)
        {
            this.responsivity = dftlResponsivity;
        }

        #region IMeanOpticalPowerResponse Members

        /// <summary>
        /// The setter clamps the value to -100..100, so 150 is stored as 100. Its finally block
        /// then fires ResponsivityChangedEvent with the stored value, flags a sweep restart and
        /// reports the setting change, in that order.
        /// </summary>
        public float Responsivity
        {
            get { return this.responsivity; }
            set
            {
                try
                {
                    if (value > 100)
                    {
                        value = 100;
                    }
                    else if (value < -100)
                    {
                        value = -100;
                    }

                   
                    this.responsivity = value;
                }
                catch (VNAArgumentOutOfRangeException)
                {
                    throw;
                }
                finally
                {
                    if (this.ResponsivityChangedEvent != null)
                    { this.ResponsivityChangedEvent(this, new OneParamEventArg<float>(this.responsivity)); }
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.RestartSweep);
                    this.ActionClass.SettingChanges();
                }
                
            }
        }
        public event EventHandler<OneParamEventArg<float>> ResponsivityChangedEvent;

        #endregion

        #region ISerialization
        protected MeanOpticalPowerResponse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the same "Responsivity" key that GetObjectData writes, so the two names must
            // stay identical for saved objects to restore.
            this.responsivity = info.GetSingle("Responsivity");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("Responsivity", this.responsivity);
            }
            catch { }
        }

		#endregion

        /// <summary>
        /// Only DC_1_Value and DC_2_Value select data, returning the absolute value of dc1 or dc2
        /// for that port and point as a real number; any other parameter yields 1 + 0i.
        /// </summary>
        protected override FloatComplex GetFloatData(ChannelData channelData, int index,
                       PortNumberEnum port, ParamDefEnum param)
        {
            FloatComplex fc = new FloatComplex(1f, 0f);

            switch (param)
            {
                case ParamDefEnum.DC_1_Value:
                    fc = (FloatComplex)(float)Math.Abs(channelData.TracePoints[port][index].dc1);
                    break;
                case ParamDefEnum.DC_2_Value:
                    fc = (FloatComplex)(float)Math.Abs(channelData.TracePoints[port][index].dc2);
                    break;
            }

            return fc;
        }
        public override void CalculateResponse()
        {
            IPostProcessingParam popParam = this.ChannelComponents.PostProcessingParam;
            ChannelData channelData = this.ChannelComponents.ChannelData;

            if (this.DoPostProcessing(popParam))
            {
                // Publishes this response's driving port as the system's sweeping port before the
                // buffer is filled.
                SystemControl.Instance.SweepingPort = this.DrivingPort;
                // Works on a local copy, so the floor below never changes the stored responsivity.
                // Any value under 1e-20, including zero and every negative value, is raised to
                // 1e-20.
                float resp = this.responsivity;

                //To eliminate the divide by zero !
                if (resp < 1e-20)
                { resp = 1e-20F; }
                for (int i = popParam.StartIndex; i <= popParam.StopIndex; i++)
                {
                    // Example: dc1 = -0.13 with responsivity 0.65 gives 20 * 0.13 / 0.65 = 4. The
                    // loop covers StartIndex through StopIndex inclusive.
                    this.DataBuffer[i] = 20 * this.GetFloatData(channelData, i, this.DrivingPort, this.Numerator) / resp;
                }
            }

        }


    }
}
