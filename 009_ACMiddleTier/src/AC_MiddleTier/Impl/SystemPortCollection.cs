using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This Class is the implementation of <see cref="ISystemPortCollection"/>.<br/><br/>
    /// This Class is the container for the 4 possible systems ports.
    /// </summary>
    [Serializable]
    class SystemPortCollection : ISystemPortCollection, ISerializable 
    {

        #region instance variables.
        /// <summary>
        /// List of the different ports.
        /// </summary>
        private List<ISystemPort> systemPorts;


        #endregion


        /// <summary>
        /// Leaves the port list null; it must be assigned through SystemPorts before indexing,
        /// enumerating or notifying, or those calls throw.
        /// </summary>
        internal SystemPortCollection()
        {

        }

        #region Serialization Logic


        private SystemPortCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {

            try {
                // The list is read back under the same "SystemPorts" key GetObjectData writes;
                // renaming either side breaks loading saved state.
                systemPorts = (List<ISystemPort>)info.GetValue("SystemPorts", typeof(List<ISystemPort>));
                
            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SystemPorts.", e);
                throw;
            }
        }

        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            try {
                info.AddValue("SystemPorts", systemPorts);
            } catch (Exception e) {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SystemPortCollection.", e);
                throw e;
            }
        }
        #endregion


        #region Implementation of ISystemPortCollection

        #region Properties

        /// <summary>
        /// Port collection.
        /// </summary>
        public List<ISystemPort> SystemPorts
        {
            get { return systemPorts; }
            set { systemPorts = value; }
        }

       /// <summary>
       /// Works much like an array in that it allows you to index into the container using a port number.
       /// </summary>
        public ISystemPort this[MTEnum.PortNumberEnum key]
        {
            // The list index is the enum's integer value, so the list must be ordered so that each
            // port sits at the position of its own enum value.
            get { return SystemPorts[(int)key]; }
            set { SystemPorts[(int)key] = value; }
        }


        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Enumerator for the class.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<ISystemPort> GetEnumerator()
        {
            return SystemPorts.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// <para>This method allows the system port attenuation to propagate any changes to itself to the other ports.</para>
        /// <para>
        /// This method is called by each contained port Attenuation classes.
        /// If the ref attenuation changes on one port, all other ports need to change thier ref attenuation to match.
        /// </para>
        /// </summary>
        public void NotifyPortRefAttenuationChange(MTEnum.PortNumberEnum port)
        {
            // The source port is skipped so its own setter is not re-entered; the other ports are
            // updated through SetRefAttenInternal, which raises no further notification and so
            // cannot start a loop.
            foreach (ISystemPort systemPort in SystemPorts)
            { 
                if(systemPort.Port != port)
                {
                    // Copies the value as the source port's getter reports it, so when ref
                    // attenuation is not valid on that port the others receive 0.
                    systemPort.Attenuation.SetRefAttenInternal(SystemPorts[(int)port].Attenuation.RefAttenuator);
                }
                
            }

        }


        /// <summary>
        /// The instrument's own port 1 or 2, whatever the external port test set maps onto the
        /// port numbers: the attenuators sit in the instrument's own ports.
        /// </summary>
        public ISystemPort GetActualAttenuationWithNonExtTestSetPort(MTEnum.NonExtTestSetPortNumberEnum port)
        {
            MTEnum.PortNumberEnum portNum = (port == MTEnum.NonExtTestSetPortNumberEnum.Port2) ? MTEnum.PortNumberEnum.Port2 : MTEnum.PortNumberEnum.Port1;
            foreach (ISystemPort systemPort in SystemPorts)
            {
                if (systemPort.Port == portNum)
                    return systemPort;
            }
            return this[portNum];
        }





        #endregion
    }
}
