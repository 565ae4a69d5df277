/*
 * Keeps a channel's logarithmic sweep start and stop and, when either one really changes, turns on
 * UpdateFreqList in the action class and calls its SettingChanges. The action class and channel
 * components are not serialized, so until they are assigned (for example after deserialization) a
 * change is only stored.
 */
using System;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// A channel's logarithmic frequency sweep: its start and stop frequencies. A change has the
    /// channel's action class build and send the new frequency list.
    /// </summary>
    [Serializable]
    internal class LogFrequencySweep : ILogFrequencySweep
    {
        /// <summary>
        /// Fixed at construction and kept through serialization.
        /// </summary>
        private readonly MTEnum.ChannelEnum chanNum;
        private double startFrequency;
        private double stopFrequency;
        [NonSerialized]
        private IIActionClass actionClass;
        [NonSerialized]
        private IIApplicationAccessPoint channelComponents;

        public LogFrequencySweep(MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
        }

        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        internal IIApplicationAccessPoint ChannelComponents
        {
            get { return channelComponents; }
            set { channelComponents = value; }
        }

        public double StartFrequency
        {
            get { return startFrequency; }
            set
            {
                // Assigning the current value does nothing, so re-applying a stored setting starts
                // no rebuild.
                if (value != startFrequency)
                {
                    startFrequency = value;
                    Changed();
                }
            }
        }

        public double StopFrequency
        {
            get { return stopFrequency; }
            set
            {
                if (value != stopFrequency)
                {
                    stopFrequency = value;
                    Changed();
                }
            }
        }

        private void Changed()
        {
            if (actionClass != null)
            {
                // The flag is turned on before SettingChanges, so that call already finds
                // UpdateFreqList set.
                actionClass.ActionFlag.SetOn(ActionBitField.Flag.UpdateFreqList);
                actionClass.SettingChanges();
            }
        }
    }
}
