using System;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class is the implementation of ISystemPort.
    /// </summary>
    [Serializable]
    class SystemPort : ISystemPort, ISerializable
    {
        #region instance variables

        /// <summary>
        /// Each system port contains an attenuation class, which has the 4 external, and 4 internal Attenuators.
        /// </summary>
        private IAttenuation attenuation;

        /// <summary>
        /// Indicates which port this systemPort object repesents.
        /// </summary>
        private MTEnum.PortNumberEnum port;

        #endregion




        #region Constructors

        /// <summary>
        /// Constructor that binds the port to this system port.
        /// </summary>
        /// <param name="port">The port associated to this system port</param>
        public SystemPort(MTEnum.PortNumberEnum port)
        {
            // Attenuation is not set here; it stays null until assigned through the Attenuation
            // property or restored by deserialization.
            this.port = port;
        }

        #endregion


        #region Properties
        /// <summary>
        /// Get to ID the port this system port represents.
        /// </summary>
        public MTEnum.PortNumberEnum Port
        {
            get { return port; }
        }

        #endregion


        #region Serialization Logic
        private SystemPort(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            try {
                   // Values are read by key, so the read order need not match the write order in
                   // GetObjectData, but the key names must match exactly.
                   port = (MTEnum.PortNumberEnum) info.GetValue("Port", typeof(MTEnum.PortNumberEnum));
                   attenuation = (IAttenuation)info.GetValue("Attenuation", typeof(IAttenuation));

            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SystemPort.", e);
                throw e;
            }
        }




        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            try {
                // The attenuation object is stored as part of the graph, so it must itself be
                // serializable for the port to be saved.
                info.AddValue("Attenuation", attenuation);
                info.AddValue("Port", port);
            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SystemPort.", e);
                throw e;
            }
        }
        #endregion

        #region Implementation of ISystemPort

        /// <summary>
        /// Get/Set the <see cref="IAttenuation"/> class.
        /// </summary>
        public IAttenuation Attenuation 
        {
            get { return attenuation; }
            set { attenuation = value; }
        }
        #endregion

        /// <summary>The reference attenuator of this port, held by its attenuation.</summary>
        public int RefAttenuator
        {
            get { return attenuation.RefAttenuator; }
            set { attenuation.RefAttenuator = value; }
        }

        /// <summary>The test attenuator of this port, held by its attenuation.</summary>
        public int TestAttenuator
        {
            get { return attenuation.TestAttenuator; }
            set { attenuation.TestAttenuator = value; }
        }
    }
}
