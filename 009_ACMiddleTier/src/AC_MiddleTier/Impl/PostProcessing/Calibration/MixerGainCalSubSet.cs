/*
 * A mixer-gain calibration subset for one transmission port, adding a mixer gain type and a port
 * value to the key and used flag inherited from ThruRecipCalSubSet. Setting CalType maps the mixer
 * type to a calibration type on the shared parameters and flags a calibration action there.
 * Cloning and deserialization restore the same fields without touching the shared parameters.
 */
using System;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    class MixerGainCalSubSet : ThruRecipCalSubSet, IMixerGainCalSubSet, ISerializable
    {
        MixerGainType calType = MixerGainType.MIXERTYPE_NORMAL;
        TransmissionPort calPort = TransmissionPort.Port_Undefined;

        #region Singleton Constructors
        /// <summary>
        /// calPort always starts undefined, whatever key is given. The type is stored directly, so
        /// construction does not change the shared calibration type or flag an action the way the
        /// CalType setter does.
        /// </summary>
        public MixerGainCalSubSet(TransmissionPort key, MixerGainType type, bool used, IICommonRFCalParamAccess c)
            : base(key, used, c)
        {
            calType = type;
            calPort = TransmissionPort.Port_Undefined;
        }
        #endregion

        #region Serialization

        /// <summary>
        /// The base constructor reads Key and IsUsed first; this loop then scans all entries and
        /// picks out only CalType and CalPorts. commonStruct is not restored and stays null until
        /// SetParent is called.
        /// </summary>
        protected MixerGainCalSubSet(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                foreach (SerializationEntry se in info)
                {
                    switch (se.Name)
                    {
                        case "CalType":
                            calType = (MixerGainType)se.Value;
                            break;
                        case "CalPorts":
                            calPort = (TransmissionPort)se.Value;
                            break;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);

                info.AddValue("CalType", calType);
                info.AddValue("CalPorts", calPort);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Copies fields directly, so unlike assigning CalType it neither changes the shared
        /// calibration type nor flags an action.
        /// </summary>
        internal void InitializeFromClone(IMixerGainCalSubSet clone)
        {
            base.InitializeFromClone(clone);
            calType = clone.CalType;
            calPort = clone.CalPorts;
        }

        #region Properties

        public MixerGainType CalType
        {
            get { return calType; }
            set
            {
                calType = value;
                // Without shared parameters, for example right after deserialization, only the
                // local field changes.
                if (commonStruct != null)
                {

                    AC_MiddleTierPublic.MTEnum.CalType ct = AC_MiddleTierPublic.MTEnum.CalType.CAL_MIXER_GAIN_ENTIRE_CONFIG;
                    // Example: MIXERTYPE_RECIPROCITY selects CAL_MIXER_GAIN_SELECTED_ABPORTS__SET,
                    // while MIXERTYPE_NORMAL and any other value keep
                    // CAL_MIXER_GAIN_ENTIRE_CONFIG.
                    switch (value)
                    {
                        case MixerGainType.MIXERTYPE_NORMAL:
                            ct = AC_MiddleTierPublic.MTEnum.CalType.CAL_MIXER_GAIN_ENTIRE_CONFIG;
                            break;
                        case MixerGainType.MIXERTYPE_RECIPROCITY:
                            ct = AC_MiddleTierPublic.MTEnum.CalType.CAL_MIXER_GAIN_SELECTED_ABPORTS__SET;
                            break;
                        default:
                            break;

                    }
                    commonStruct.CalType =
                        ct;

                    // Called on every set that has shared parameters, even when the type is
                    // unchanged.
                    commonStruct.SetActionNeeded(53);
                }
            }
        }

        public TransmissionPort CalPorts
        {
            get { return calPort; }
            set { calPort = value; }
        }
        #endregion
    }
}
