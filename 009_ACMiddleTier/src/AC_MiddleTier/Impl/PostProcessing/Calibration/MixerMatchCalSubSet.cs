/*
 * Holds one mixer-match calibration subset on top of TwoPortSubSet: a mixer-match cal type and a
 * port. Both values are carried through serialization under the names CalType and CalPorts, and
 * InitializeFromClone copies them too. When a common parameter structure is attached, setting
 * CalType writes the mapped cal type into it only for the CalA subset, and flags the CalType
 * action for any subset. CalPorts is kept locally and touches nothing else.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal class MixerMatchCalSubSet : TwoPortSubSet, IMixerMatchCalSubSet
    {
        #region MixerMatchCalSubset

        /// <summary>
        /// Field initializers run in every constructor, so these defaults remain when a serialized
        /// stream lacks either entry.
        /// </summary>
        private MTEnum.MixerMatchCalType calType = MTEnum.MixerMatchCalType.TransAndRecievePortMatch;
        private MTEnum.TransmissionPort calPort = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort12;

        public MixerMatchCalSubSet(MTEnum.CalNum key, MTEnum.TransmissionPort p, MTEnum.MixerMatchCalType type, bool used, IICommonRFCalParamAccess c)
            : base(key, p, used, c)
        {
            this.calType = type;
            // The port argument goes only to the base; calPort starts at port 12 whatever p is.
            this.calPort = MTEnum.TransmissionPort.TransmitMatchComboReceiverPort12;
        }// end constructor

        internal MixerMatchCalSubSet(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                SerializationEntry e;
                SerializationInfoEnumerator en = info.GetEnumerator();
                // Entries are matched by name, so their order does not matter and unknown names
                // are skipped.
                while (en.MoveNext())
                {
                    e = en.Current;
                    switch (e.Name)
                    {
                        case "CalType":
                            this.calType = (MTEnum.MixerMatchCalType)e.Value;
                            break;
                        case "CalPorts":
                            this.calPort = (MTEnum.TransmissionPort)e.Value;
                            break;
                    }// end switch
                }// end foreach
            }
            catch
            {
                throw;
            }
        }// end constructor


        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base data goes first; the two keys written here must match the names the
                // deserializing constructor looks for.
                base.GetObjectData(info, context);
                info.AddValue("CalType", this.calType);
                info.AddValue("CalPorts", this.calPort);
            }
            catch
            {
                throw;
            }
        }


        internal void InitializeFromClone(IMixerMatchCalSubSet clone)
        {
            base.InitializeFromClone(clone);
            // Fields are set directly, so the CalType setter's common-structure update and action
            // flag do not run during cloning.
            this.calType = clone.CalType;
            this.calPort = clone.CalPorts;
        }


        /// <summary>
        /// The cal type of the common cal parameters for a mixer-match type: the conversion cals
        /// by their conversion path (IF or LO, as MixerHelperFunctions reads them), conversion
        /// loss as the broadband loss cal, the port matches as the mixer match cal.
        /// </summary>
        private static MTEnum.CalType ToCalType(MTEnum.MixerMatchCalType type)
        {
            switch (type)
            {
                case MTEnum.MixerMatchCalType.Mixer_Gain_IF:
                    return MTEnum.CalType.MixerConv_RF_IF;
                case MTEnum.MixerMatchCalType.Mixer_Gain_LO:
                    return MTEnum.CalType.MixerConv_LO_IF;
                case MTEnum.MixerMatchCalType.ConversionLoss:
                    return MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL;
                default:
                    // Every other value, including TransAndRecievePortMatch, maps to MixerMatch.
                    return MTEnum.CalType.MixerMatch;
            }
        }

        public MTEnum.MixerMatchCalType CalType
        {
            get { return this.calType; }
            set
            {
                this.calType = value;
                // With no common structure attached, only the local field changes.
                if (this.commonStruct != null)
                {
                    // Only CalA writes the cal type into the shared structure; for example,
                    // Mixer_Gain_LO on CalA sets MixerConv_LO_IF, while the same value on another
                    // subset only sets the action flag.
                    if ((this.CalNum == MTEnum.CalNum.CalA))
                    {
                        this.commonStruct.CalType = ToCalType(this.calType);
                    }
                    this.commonStruct.SetActionNeeded((ushort)CalActionBitField.ActionFlag.CalType);
                }
            }
        }

        public MTEnum.TransmissionPort CalPorts
        {
            get { return this.calPort; }
            set
            {
                // Unlike CalType, this setter neither touches the common structure nor flags an
                // action.
                this.calPort = value;
            }
        }
        #endregion //MixerMatchCalSubset
    }
}
