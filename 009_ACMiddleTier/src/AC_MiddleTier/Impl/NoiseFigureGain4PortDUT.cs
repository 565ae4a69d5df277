/*
 * Holds insertion and available gain for a four-port DUT, one value per response configuration, in
 * two dictionaries keyed by MTEnum.NoiseFigureResponseConfigurationEnum. Defaults put 1 under
 * every enum value from GROUND through LOAD. Serialization stores each dictionary whole under
 * "InsertionGain4PortDUT" and "AvailableGain4PortDUT".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class NoiseFigureGain4PortDUT : ISerializable
    {
        #region Fields
        /// <summary>
        /// Public, so callers read and change entries directly; the keys come from
        /// CreateDefaultGainValues or from deserialization.
        /// </summary>
        public Dictionary<MTEnum.NoiseFigureResponseConfigurationEnum, double> insertionGain4PortDUT;
        public Dictionary<MTEnum.NoiseFigureResponseConfigurationEnum, double> availableGain4PortDUT;
        #endregion

        #region Constructors
        public NoiseFigureGain4PortDUT()
        {
            this.CreateDefaultGainValues();
        }

        /// <summary>
        /// Walks the enum by incrementing, so every integer value from GROUND to LOAD inclusive
        /// becomes a key, named or not. New dictionaries replace the old ones, so references held
        /// elsewhere to the previous dictionaries stop reflecting this object.
        /// </summary>
        private void CreateDefaultGainValues()
        {
            this.insertionGain4PortDUT = new Dictionary<MTEnum.NoiseFigureResponseConfigurationEnum, double>();
            this.availableGain4PortDUT = new Dictionary<MTEnum.NoiseFigureResponseConfigurationEnum, double>();
            for(MTEnum.NoiseFigureResponseConfigurationEnum responseConfig =
                MTEnum.NoiseFigureResponseConfigurationEnum.GROUND;
                responseConfig <= MTEnum.NoiseFigureResponseConfigurationEnum.LOAD;
                responseConfig++)
            {
                this.insertionGain4PortDUT.Add(responseConfig, 1d);
                this.availableGain4PortDUT.Add(responseConfig, 1d);
            }
        }

        /// <summary>
        /// A missing entry leaves that dictionary null, since no defaults are built here. An entry
        /// that fails its cast is logged, and the entries after it are not read.
        /// </summary>
        public NoiseFigureGain4PortDUT(SerializationInfo info, StreamingContext context)
        {
            try
            {
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while(infoEnumerator.MoveNext())
                {
                    SerializationEntry sEntry = infoEnumerator.Current;
                    switch (sEntry.Name)
                    {
                        case "InsertionGain4PortDUT":
                            this.insertionGain4PortDUT = (Dictionary<MTEnum.NoiseFigureResponseConfigurationEnum, double>)sEntry.Value;
                            break;
                        case "AvailableGain4PortDUT":
                            this.availableGain4PortDUT = (Dictionary<MTEnum.NoiseFigureResponseConfigurationEnum, double>)sEntry.Value;
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureGain", ex);
            }
        }
        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("InsertionGain4PortDUT", this.insertionGain4PortDUT);
                info.AddValue("AvailableGain4PortDUT", this.availableGain4PortDUT);
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureGain4PortDUT", ex);
            }
        }
        #endregion

        /// <summary>
        /// Takes a NoiseFigureGain, and only a null clone has any effect: it rebuilds both default
        /// dictionaries.
        /// </summary>
        public void InitializeFromClone(NoiseFigureGain clone)
        {
            try
            {
                if(clone == null)
                {
                    this.SetToDefault();
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureGain4PortDUT)", ex);
            }
        }

        public void SetToDefault()
        {
            this.CreateDefaultGainValues();
        }
    }
}
