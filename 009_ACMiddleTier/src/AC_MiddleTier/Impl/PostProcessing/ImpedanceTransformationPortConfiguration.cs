/*
 * Holds one impedance port configuration and a dictionary of per-port-pair settings keyed by
 * ImpedancePortPair, along with the owning ImpedanceTransformation. Callers fill and edit the
 * pairs through PortConfiguration and the SetDictionaryEntry helpers. InitializeFromClone copies
 * values back from another instance for undo and cancel. Serialization stores only the port
 * configuration value, so a deserialized instance has an empty dictionary and no parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    internal class ImpedanceTransformationPortConfiguration : IImpedanceTransformationPortConfiguration, ISerializable
    {
        // Variable checkers to determine what pairs are added to the Dictionaries/config
        internal bool AtoBCheck = false, AtoCCheck = false, BtoACheck = false, BtoCCheck = false, CtoACheck = false, CtoBCheck = false;
        private ImpedanceTransformation parent = null;
        private Dictionary<MTEnum.ImpedancePortPair, ImpedanceTransformationPortPairConfiguration> impedConfigDictionary = new Dictionary<MTEnum.ImpedancePortPair, ImpedanceTransformationPortPairConfiguration>();
        private MTEnum.ImpedancePortConfiguration portConfig = MTEnum.ImpedancePortConfiguration.NA;

        bool IsEqual(double left, double right)
        {
            // Uses an absolute tolerance of 0.001: 50.0 and 50.0009 compare equal, while 50.0 and
            // 50.002 do not.
            return (Math.Abs(left - right) < .001);
        }

        /// <summary>
        /// Constructor for ImpedanceTransformationPortConfiguration
        /// </summary>
        /// <param name="portConfig">The port configuration</param>
        /// <param name="mode">The impedance mode</param>
        /// <param name="ctrl">The ImpedanceTransformation control</param>
        internal ImpedanceTransformationPortConfiguration(MTEnum.ImpedancePortConfiguration portConfig,  MTEnum.ImpedanceMode mode, ImpedanceTransformation ctrl)
        {
            // The dictionary starts empty; callers add pairs through PortConfiguration.
            this.portConfig = portConfig;
            this.Parent = ctrl;

        }


       protected ImpedanceTransformationPortConfiguration(SerializationInfo info, StreamingContext context)
       {
           try
           {
               // This default remains when the stream has no PortConfiguration entry; entries with
               // any other name are ignored.
               portConfig = MTEnum.ImpedancePortConfiguration.NA;
               foreach (SerializationEntry entry in info)
               {
                   switch (entry.Name)
               {
                        case "PortConfiguration":
                            portConfig = (MTEnum.ImpedancePortConfiguration)entry.Value;
                            break;
                        default:
                             break;
                    }
               }
           }
           catch (Exception h)
           {
               // Failures such as a bad cast are logged and then rethrown, so deserialization
               // still fails.
               Impl.MtELWrapper.WriteErrorToEventLog("Error in serialization of ImpedanceTransformationPortConfiguration.", h);
               throw;
           }
        }

       void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
       {
           try
           {
               // This entry name must match the one the serialization constructor looks for.
               info.AddValue("PortConfiguration", portConfig);
           }
           catch (Exception h)
           {
               Impl.MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ImpedanceTransformationPort",h);
               throw;
           }
       }

        /// <summary>
        /// Initializes the port configuration from a clone - used for "Undo" and "Cancel" operations
        /// </summary>
        /// <param name="clone">The clone to initialize from</param>
        internal void InitializeFromClone(IImpedanceTransformationPortConfiguration clone)
        {
            // Walks this instance's keys, so the clone must contain every one of them; a missing
            // key makes the Dictionary indexer throw KeyNotFoundException. Values are copied into
            // the existing pair objects, so references held elsewhere see the restored values.
            foreach (MTEnum.ImpedancePortPair pair in impedConfigDictionary.Keys)
            {
                IImpedanceTransformationPortPairConfiguration port = clone.GetPortConfigurationDictionary()[pair];
                impedConfigDictionary[pair].InitializeFromClone(port);
            }
        }

        /// <summary>
        /// Dictionary to get to a PortPair's specific settings
        /// </summary>
        internal Dictionary<MTEnum.ImpedancePortPair, ImpedanceTransformationPortPairConfiguration> PortConfiguration
        {
            get { return impedConfigDictionary; }
            set { impedConfigDictionary = value; }
        }

        internal MTEnum.ImpedancePortConfiguration InternalPortConfiguration
        {
            get { return portConfig; }
            set { portConfig = value; }
        }

        internal void SetDictionaryEntryReactive(MTEnum.ImpedancePortPair key, double value)
        {
            // Goes through the pair's Reactive setter, which notifies the parent and may raise the
            // change event; a key not in the dictionary throws KeyNotFoundException.
            this.PortConfiguration[key].Reactive = value;
        }

        internal void SetDictionaryEntryResistive(MTEnum.ImpedancePortPair key, double value)
        {
            this.PortConfiguration[key].Resistive = value;
        }

        internal void SetDictionaryEntryMode(MTEnum.ImpedancePortPair key, MTEnum.ImpedanceMode mode)
        {
            // The Mode and PortConfiguration setters only store the value, without notifying the
            // parent or raising an event.
            this.PortConfiguration[key].Mode = mode;
        }

        internal void SetDictionaryEntryPortConfig(MTEnum.ImpedancePortPair key, MTEnum.ImpedancePortConfiguration config)
        {
            this.PortConfiguration[key].PortConfiguration = config;
        }

        internal ImpedanceTransformation Parent
        {
            get { return parent; }
            set { parent = value; }
        }


        public Dictionary<MTEnum.ImpedancePortPair, IImpedanceTransformationPortPairConfiguration> GetPortConfigurationDictionary()
        {
            // Builds a new dictionary on each call, so adding or removing keys there leaves this
            // instance alone. The values are the same pair objects, though, so edits made through
            // them do reach it.
            Dictionary<MTEnum.ImpedancePortPair, IImpedanceTransformationPortPairConfiguration> settingsDictionary = new Dictionary<MTEnum.ImpedancePortPair, IImpedanceTransformationPortPairConfiguration>();
            foreach (KeyValuePair<MTEnum.ImpedancePortPair, ImpedanceTransformationPortPairConfiguration> pair in impedConfigDictionary)
            {
                settingsDictionary.Add(pair.Key, pair.Value);
            }

            return settingsDictionary;
        }
    }
}
