using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// The source power of each port in one sweep segment, the segment counterpart of
    /// PortPowerCollection. The limits are the channel's port power limits (or those handed in for
    /// a blank segment); a change is reported to the segment's sweep, and with the channel's port
    /// powers coupled it goes to every port of the segment.
    /// </summary>
    [Serializable]
    internal class SegPortPowerCollection : ISegPortPowerCollection
    {
        private readonly List<ISegPortPower> portPowers = new List<ISegPortPower>();
        private readonly RangeValidator<float> powerValidator;
        [NonSerialized]
        private FrequencySweepSegment segment;

        /// <summary>A blank segment's powers: 0 dBm within the default limits.</summary>
        public SegPortPowerCollection(int maxPorts)
            : this(maxPorts, null, -30.0f, 30.0f)
        {
        }

        /// <summary>A blank segment's powers: srcPwr within min..max.</summary>
        public SegPortPowerCollection(int maxPorts, float srcPwr, float min, float max)
            : this(maxPorts, null, min, max)
        {
            foreach (ISegPortPower power in portPowers)
                ((SegPortPower)power).SetSrcPowerOnInit(srcPwr);
        }

        public SegPortPowerCollection(int maxPorts, FrequencySweepSegment segment, float min, float max)
        {
            this.segment = segment;
            powerValidator = new RangeValidator<float>(new ValidationSpec<float>(min, max,
                ActionBitField.Flag.UpdatePowerList | ActionBitField.Flag.SendPowerList | ActionBitField.Flag.SendStartSweep));
            for (int i = 0; i < maxPorts; i++)
                portPowers.Add(new SegPortPower((MTEnum.PortNumberEnum)i, this));
        }

        /// <summary>The ports an external test set adds, as the constructor makes them.</summary>
        internal void Allocate4PortParams(int maxPorts)
        {
            for (int i = portPowers.Count; i < maxPorts; i++)
                portPowers.Add(new SegPortPower((MTEnum.PortNumberEnum)i, this));
        }

        /// <summary>
        /// A segment of a channel: the limits and the starting powers are the channel's own port
        /// powers.
        /// </summary>
        public SegPortPowerCollection(int maxPorts, FrequencySweepSegment segment, IIApplicationAccessPoint appAp)
            : this(maxPorts, segment, -30.0f, 30.0f)
        {
            PortPowerCollection channelPowers = null;
            if (appAp != null && appAp.LinearFrequencySweep != null)
                channelPowers = appAp.LinearFrequencySweep.PortPowerCollection as PortPowerCollection;
            if (channelPowers != null)
            {
                SetPowerValidationSpec(channelPowers.PowerValidator.ValidationSpec.Min, channelPowers.PowerValidator.ValidationSpec.Max);
                for (int i = 0; i < portPowers.Count && i < channelPowers.PortPowers.Count; i++)
                {
                    ((SegPortPower)portPowers[i]).SetSrcPowerOnInit(channelPowers.PortPowers[i].SourcePower);
                    ((SegPortPower)portPowers[i]).SetSrcPowerAbove54GOnInit(channelPowers.PortPowers[i].SourcePowerAbove54G);
                }
            }
        }

        internal FrequencySweepSegment Segment
        {
            get { return segment; }
            set { segment = value; }
        }

        internal RangeValidator<float> PowerValidator
        {
            get { return powerValidator; }
        }

        internal void SetPowerValidationSpec(float min, float max)
        {
            powerValidator.ValidationSpec.Min = min;
            powerValidator.ValidationSpec.Max = max;
        }

        public ISegPortPower this[MTEnum.PortNumberEnum key]
        {
            get { return portPowers[(int)key]; }
        }

        public IEnumerator<ISegPortPower> GetEnumerator()
        {
            return portPowers.GetEnumerator();
        }

        /// <summary>The channel's port powers are coupled: one port's change goes to all.</summary>
        private bool IsCoupled
        {
            get
            {
                try
                {
                    return segment != null && segment.Parent != null && segment.Parent.ActionClass != null
                        && segment.Parent.ActionClass.ChannelComponents.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
                }
                catch (NullReferenceException)
                {
                    return false;
                }
            }
        }

        internal void OnSrcPowerChanged(SegPortPower port, ActionBitField.Flag actions)
        {
            if (IsCoupled)
            {
                foreach (ISegPortPower other in portPowers)
                {
                    if (other != port)
                        ((SegPortPower)other).SetSrcPowerWithoutValidation(port.SrcPower);
                }
            }
            InformSweep(actions);
        }

        internal void InformSweep(ActionBitField.Flag actions)
        {
            if (segment != null && segment.Parent != null)
                segment.Parent.InformClientOfChange(segment, true, actions, false);
        }

        internal ISystemControl SysCtrl
        {
            get { return segment != null && segment.Parent != null && segment.Parent.ChannelComponents != null ? segment.Parent.SysCtrl : null; }
        }
    }

    /// <summary>
    /// One port's source power in a sweep segment (and its power above 54 GHz), validated
    /// against the collection's limits; the effective power is the source power less the port's
    /// test attenuator, as for the channel's PortPower.
    /// </summary>
    [Serializable]
    internal class SegPortPower : ISegPortPower
    {
        private readonly MTEnum.PortNumberEnum port;
        private float srcPower;
        private float srcPowerAbove54G;
        private readonly SegPortPowerCollection parent;

        public SegPortPower(MTEnum.PortNumberEnum port, SegPortPowerCollection parent)
        {
            this.port = port;
            this.parent = parent;
        }

        public MTEnum.PortNumberEnum Port
        {
            get { return port; }
        }

        public float SrcPower
        {
            get { return srcPower; }
            set
            {
                float result = srcPower;
                parent.PowerValidator.Validate(value, ref result);
                if (result != srcPower)
                {
                    srcPower = result;
                    parent.OnSrcPowerChanged(this, parent.PowerValidator.ValidationSpec.ActionNeeded);
                }
            }
        }

        public float SrcPowerAbove54G
        {
            get { return srcPowerAbove54G; }
            set
            {
                if (srcPowerAbove54G != value)
                {
                    srcPowerAbove54G = value;
                    parent.InformSweep(parent.PowerValidator.ValidationSpec.ActionNeeded);
                }
            }
        }

        /// <summary>The system port's attenuators.</summary>
        public IAttenuation Attenuation
        {
            get
            {
                ISystemControl sysCtrl = parent.SysCtrl;
                if (sysCtrl == null || sysCtrl.SystemPortCollection == null)
                    return null;
                ISystemPort systemPort = sysCtrl.SystemPortCollection[port];
                return systemPort != null ? systemPort.Attenuation : null;
            }
        }

        public float EffectivePower
        {
            get
            {
                IAttenuation atten = Attenuation;
                return EffectivePowerWithoutAtten - (atten != null ? atten.TestAttenuator : 0);
            }
        }

        public float EffectivePowerWithoutAtten
        {
            get { return srcPower; }
        }

        /// <summary>A power taken over from another segment, which was validated there.</summary>
        internal void SetSrcPowerWithoutValidation(float power)
        {
            srcPower = power;
        }

        /// <summary>Sets the power while the segment is built, with no change notice.</summary>
        internal void SetSrcPowerOnInit(float power)
        {
            srcPower = power;
        }

        internal void SetSrcPowerAbove54GOnInit(float power)
        {
            srcPowerAbove54G = power;
        }

        /// <summary>Brings the source power into the collection's limits, as they stand now.</summary>
        internal void RevalidateSourcePower()
        {
            ValidationSpec<float> spec = parent.PowerValidator.ValidationSpec;
            float power = Math.Min(Math.Max(srcPower, spec.Min), spec.Max);
            if (power != srcPower)
            {
                srcPower = power;
                parent.InformSweep(spec.ActionNeeded);
            }
        }
    }
}
