using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One port's settings in a channel's linear power sweep: start, stop and step (or a single
    /// power), the power offset between the port and the DUT, the values used above 54 GHz, and
    /// the linear power cal of the port. The power list has one power per sweep point; its
    /// effective values add the offset and take off the port's step attenuator. Each setting goes
    /// through its validator, raises the validator's actions on the channel's action class and
    /// the collection's range event.
    /// </summary>
    [Serializable]
    internal class PowerSweepPortPower : PortPower, IPowerSweepPortPower
    {
        /// <summary>Above this frequency the Above54G values apply.</summary>
        internal const double Above54GFrequency = 54e9;

        private float startPower = -30.0f;
        private float stopPower = 0.0f;
        private float stepSize = 1.0f;
        private float powerOffset;
        private float singlePowerValue = -10.0f;
        private bool isSinglePowerOn;
        private float startPowerAbove54G = -30.0f;
        private float stopPowerAbove54G = 0.0f;
        private float stepSizeAbove54G = 1.0f;
        private float singlePowerValueAbove54G = -10.0f;
        private bool isLinearCalOn;
        private bool linearCalExists;
        private ILinearPowerCalibration linearPowerCal;
        private List<float> powerList = new List<float>();
        private List<int> powerIndexList = new List<int>();
        private bool needToSendPowerList = true;
        private bool needToSendPowerIndex = true;
        [NonSerialized]
        private PowerSweepPortPowerCollection sweepParent;

        public PowerSweepPortPower(MTEnum.PortNumberEnum portNum, PowerSweepPortPowerCollection parent)
            : base(portNum)
        {
            sweepParent = parent;
        }

        #region validators

        internal PowerValidator StartPowerValidator { get; set; }
        internal PowerValidator StopPowerValidator { get; set; }
        internal PowerValidator StepSizeValidator { get; set; }
        internal PowerValidator SinglePowerValidator { get; set; }
        internal PowerValidator PowerOffsetValidator { get; set; }

        /// <summary>
        /// The sweep's start, stop, step and offset as the model allows them.
        /// </summary>
        internal void SetRange(float start, float stop, float step, float offset)
        {
            startPower = start;
            stopPower = stop;
            stepSize = step;
            powerOffset = offset;
            startPowerAbove54G = start;
            stopPowerAbove54G = stop;
            stepSizeAbove54G = step;
            GeneratePowerList();
        }

        /// <summary>
        /// The power limits of the application's configuration, for the start, stop and single
        /// power.
        /// </summary>
        internal void SetValidatorSpec(float min, float max)
        {
            foreach (PowerValidator validator in new[] { StartPowerValidator, StopPowerValidator, SinglePowerValidator })
            {
                if (validator != null)
                {
                    validator.ValidationSpec.Min = min;
                    validator.ValidationSpec.Max = max;
                }
            }
        }

        #endregion

        #region IPowerSweepPortPower

        public float StartPower
        {
            get { return startPower; }
            set { SetValue(StartPowerValidator, value, ref startPower, true); }
        }

        public float StopPower
        {
            get { return stopPower; }
            set { SetValue(StopPowerValidator, value, ref stopPower, true); }
        }

        /// <summary>
        /// The power step between sweep points; a new step changes the number of points so that
        /// the sweep still runs from start to stop.
        /// </summary>
        public float StepSize
        {
            get { return stepSize; }
            set
            {
                float result = stepSize;
                try
                {
                    if (StepSizeValidator != null)
                        StepSizeValidator.Validate(value, ref result);
                    else
                        result = value;
                }
                finally
                {
                    if (result != stepSize && result > 0)
                    {
                        stepSize = result;
                        int numPoints = (int)Math.Round(Math.Abs(AppropStop - AppropStart) / result) + 1;
                        if (sweepParent != null)
                            sweepParent.OnStepSizeChanged(this, numPoints);
                        else
                            GeneratePowerList();
                        Changed(StepSizeValidator != null ? StepSizeValidator.ValidationSpec.ActionNeeded
                                                          : ActionBitField.Flag.UpdatePowerList | ActionBitField.Flag.SendPowerList);
                    }
                }
            }
        }

        public float PowerOffset
        {
            get { return powerOffset; }
            set
            {
                float old = powerOffset;
                SetValue(PowerOffsetValidator, value, ref powerOffset, true);
                if (powerOffset != old && sweepParent != null)
                    sweepParent.OnPowerOffsetChanged(this);
            }
        }

        public bool IsSinglePowerOn
        {
            get { return isSinglePowerOn; }
            set
            {
                if (isSinglePowerOn != value)
                {
                    isSinglePowerOn = value;
                    PowerListChanged(StartPowerValidator);
                    if (sweepParent != null)
                        sweepParent.OnSinglePowerModeChanged(this);
                }
            }
        }

        public float SinglePowerValue
        {
            get { return singlePowerValue; }
            set
            {
                float old = singlePowerValue;
                SetValue(SinglePowerValidator, value, ref singlePowerValue, true);
                if (singlePowerValue != old)
                    InformClientOfSinglePowerChanged();
            }
        }

        public float EffStartPower
        {
            get { return CalculateEffectivePower(startPower + powerOffset, TestAttenuator); }
        }

        public float EffStopPower
        {
            get { return CalculateEffectivePower(stopPower + powerOffset, TestAttenuator); }
        }

        public float EffSinglePowerValue
        {
            get { return CalculateEffectivePower(singlePowerValue + powerOffset, TestAttenuator); }
        }

        public float StartPowerAbove54G
        {
            get { return startPowerAbove54G; }
            set { SetValue(null, value, ref startPowerAbove54G, true); }
        }

        public float StopPowerAbove54G
        {
            get { return stopPowerAbove54G; }
            set { SetValue(null, value, ref stopPowerAbove54G, true); }
        }

        public float StepSizeAbove54G
        {
            get { return stepSizeAbove54G; }
            set { SetValue(null, value, ref stepSizeAbove54G, true); }
        }

        public float SinglePowerValueAbove54G
        {
            get { return singlePowerValueAbove54G; }
            set { SetValue(null, value, ref singlePowerValueAbove54G, true); }
        }

        public float EffStartPowerAbove54G
        {
            get { return CalculateEffectivePower(startPowerAbove54G + powerOffset, TestAttenuator); }
        }

        public float EffStopPowerAbove54G
        {
            get { return CalculateEffectivePower(stopPowerAbove54G + powerOffset, TestAttenuator); }
        }

        public float EffSinglePowerAbove54G
        {
            get { return CalculateEffectivePower(singlePowerValueAbove54G + powerOffset, TestAttenuator); }
        }

        public bool IsLinearCalOn
        {
            get { return isLinearCalOn; }
            set
            {
                if (isLinearCalOn != value)
                {
                    isLinearCalOn = value;
                    PowerListChanged(StartPowerValidator);
                    if (sweepParent != null)
                        sweepParent.OnLinearCalModeChanged(this);
                }
            }
        }

        public bool IsLinearCalApplied
        {
            get { return isLinearCalOn && linearCalExists; }
        }

        public ILinearPowerCalibration LinearPowerCal
        {
            get { return linearPowerCal; }
            set { linearPowerCal = value; }
        }

        public List<float> PowerList
        {
            get { return powerList; }
        }

        /// <summary>
        /// The power at the port at each sweep point (the list plus the offset, less the port's
        /// attenuator), for the display.
        /// </summary>
        public List<float> EffPowerListDisplay
        {
            get { return EffPowerList; }
        }

        public List<int> PowerIndexList
        {
            get { return powerIndexList; }
        }

        #endregion

        #region internal members the sweep, the actions and the post processing use

        /// <summary>
        /// The power at the port at each sweep point.
        /// </summary>
        internal List<float> EffPowerList
        {
            get
            {
                int atten = TestAttenuator;
                List<float> eff = new List<float>(powerList.Count);
                foreach (float p in powerList)
                    eff.Add(CalculateEffectivePower(p + powerOffset, atten));
                return eff;
            }
        }

        internal bool NeedToSendPowerList
        {
            get { return needToSendPowerList; }
            set { needToSendPowerList = value; }
        }

        internal bool NeedToSendPowerIndex
        {
            get { return needToSendPowerIndex; }
            set { needToSendPowerIndex = value; }
        }

        /// <summary>
        /// Whether the sweep runs above 54 GHz, where the Above54G values apply.
        /// </summary>
        internal bool IsAbove54G
        {
            get { return sweepParent != null && sweepParent.FrequencyUsed > Above54GFrequency; }
        }

        internal float AppropStartPower
        {
            get { return IsAbove54G ? StartPowerAbove54G : StartPower; }
            set { if (IsAbove54G) StartPowerAbove54G = value; else StartPower = value; }
        }

        internal float AppropStopPower
        {
            get { return IsAbove54G ? StopPowerAbove54G : StopPower; }
            set { if (IsAbove54G) StopPowerAbove54G = value; else StopPower = value; }
        }

        internal float AppropSinglePowerValue
        {
            get { return IsAbove54G ? SinglePowerValueAbove54G : SinglePowerValue; }
            set { if (IsAbove54G) SinglePowerValueAbove54G = value; else SinglePowerValue = value; }
        }

        /// <summary>
        /// Sets the single power without the validator's actions or the client's event (the
        /// caller informs the client when it is done).
        /// </summary>
        internal void SetSinglePowerValue(float value)
        {
            singlePowerValue = value;
            GeneratePowerList();
        }

        internal void SetSinglePowerValueAbove54G(float value)
        {
            singlePowerValueAbove54G = value;
            GeneratePowerList();
        }

        internal void InformClientOfSinglePowerChanged()
        {
            if (sweepParent != null)
                sweepParent.OnSinglePowerValueChanged(this);
        }

        internal void SetLinearCalExistFlag(bool exists)
        {
            linearCalExists = exists;
        }

        internal void ClearLinearCalExistFlag()
        {
            linearCalExists = false;
        }

        /// <summary>
        /// One power per sweep point: the single power at every point, or the powers from start
        /// to stop in equal steps; the index list numbers the points.
        /// </summary>
        internal void GeneratePowerList()
        {
            int numPoints = sweepParent != null ? sweepParent.NumPoints : 0;
            if (numPoints < 1)
                numPoints = stepSize > 0 ? (int)Math.Round(Math.Abs(AppropStop - AppropStart) / stepSize) + 1 : 1;
            powerList.Clear();
            powerIndexList.Clear();
            float start = AppropStart;
            float stop = AppropStop;
            for (int i = 0; i < numPoints; i++)
            {
                float p;
                if (isSinglePowerOn)
                    p = IsAbove54G ? singlePowerValueAbove54G : singlePowerValue;
                else if (numPoints == 1)
                    p = start;
                else
                    p = start + (stop - start) * i / (numPoints - 1);
                powerList.Add(p);
                powerIndexList.Add(i);
            }
            if (!isSinglePowerOn && numPoints > 1)
            {
                if (IsAbove54G)
                    stepSizeAbove54G = (stop - start) / (numPoints - 1);
                else
                    stepSize = (stop - start) / (numPoints - 1);
            }
            needToSendPowerList = true;
            needToSendPowerIndex = true;
        }

        private float AppropStart
        {
            get { return IsAbove54G ? startPowerAbove54G : startPower; }
        }

        private float AppropStop
        {
            get { return IsAbove54G ? stopPowerAbove54G : stopPower; }
        }

        #endregion

        /// <summary>
        /// Validates and stores a setting; a changed value rebuilds the power list, raises the
        /// validator's actions and (for the range values) the collection's range event. A value
        /// the validator clamps is stored and its exception passed on.
        /// </summary>
        private void SetValue(PowerValidator validator, float value, ref float field, bool rangeEvent)
        {
            float result = field;
            try
            {
                if (validator != null)
                    validator.Validate(value, ref result);
                else
                    result = value;
            }
            finally
            {
                if (result != field)
                {
                    field = result;
                    PowerListChanged(validator);
                    if (rangeEvent && sweepParent != null)
                        sweepParent.OnPowerSweepRange(this);
                }
            }
        }

        private void PowerListChanged(PowerValidator validator)
        {
            GeneratePowerList();
            Changed(validator != null ? validator.ValidationSpec.ActionNeeded
                                      : ActionBitField.Flag.UpdatePowerList | ActionBitField.Flag.SendPowerList | ActionBitField.Flag.SendPowerIndex);
        }
    }
}
