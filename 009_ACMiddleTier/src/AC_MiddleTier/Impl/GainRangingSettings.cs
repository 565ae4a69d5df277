/*
 * Holds one channel's gain ranging choice, made of an auto flag and a manual setting, and carries
 * it through binary serialization and cloning. The channel number is set only by the public
 * constructor and is not written by GetObjectData, so a restored instance keeps the enum's default
 * channel. InitializeFromClone copies both settings from another instance, or falls back to
 * SetToDefault when given null.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class GainRangingSettings : IGainRangingSettings, ISerializable
    {
        /// <summary>
        /// Starts true. Field initializers also run before the deserializing constructor body, so a
        /// stream without an AutoGainRanging entry still restores as true.
        /// </summary>
        private bool autoGainRangingEnable = true;

        private ChannelEnum chanNum;

        ManualGainRangingEnum manualGRValue;
        /// <summary>
        /// boolean value of whether or not auto gain ranging is enabled.
        /// </summary>
        public bool AutoGainRangingEnabled
        {
            get { return autoGainRangingEnable; }
            set { autoGainRangingEnable = value; }
        }

        /// <summary>
        /// Gets or sets manual gain ranging value (M=0...X).  
        /// A value of 0 (M0) is highest gain setting.
        /// </summary>
        public ManualGainRangingEnum ManualGainRangingValue
        {
            get { return manualGRValue; }
            set { manualGRValue = value; }
        }

        #region Deserializing
        
        /// <summary>
        /// Deserializing construction.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected GainRangingSettings(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so their order does not matter and unknown names
                // are ignored. A missing ManualGainRangingValue leaves the enum at 0.
                foreach (SerializationEntry userInfo in info)
                {
                    switch (userInfo.Name)
                    {
                        case "AutoGainRanging":
                            autoGainRangingEnable = (bool)userInfo.Value;
                            break;
                        case "ManualGainRangingValue":
                            manualGRValue = (ManualGainRangingEnum)userInfo.Value;
                            break;
                    }
                }

            }
            catch (Exception e)
            {
                // A failed cast ends the loop early: entries read before it keep their values and
                // the rest stay at their defaults, and construction still completes.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of IMDView", e);
                // hide the exception here and proceed further.
            }
        }

        /// <summary>
        /// GetObjectData
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These two names must match the cases in the deserializing constructor. Any
                // exception while adding them is dropped without a log entry.
                info.AddValue("AutoGainRanging", autoGainRangingEnable);
                info.AddValue("ManualGainRangingValue", manualGRValue);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        public GainRangingSettings(ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
            
        }


        
        #region IGainRangingSettings Members

        internal void InitializeFromClone(IGainRangingSettings clone)
        {
            try
            {
                if (clone != null)
                {
                    // Copies through the interface properties only; the clone's channel is not
                    // taken, so this instance keeps its own chanNum.
                    this.autoGainRangingEnable = clone.AutoGainRangingEnabled;
                    this.manualGRValue = clone.ManualGainRangingValue;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone.", e);
            }
        }
        #endregion

        /// <summary>
        /// SetToDefault
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                // Gives the same values as a freshly built instance: auto on and manual value 0.
                this.autoGainRangingEnable = true;
                this.manualGRValue = 0;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault.", e);
            }
        }
    }
}
