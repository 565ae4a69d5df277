/*
 * Holds impedance-transformation settings for each valid mix of port configuration, port pair and
 * mode, and tracks which mix is active. The constructor builds one entry for each valid
 * configuration and pair, in both differential and common mode, using
 * ValidatePortPairForPortConfiguration as the single rule for which pairs belong to which
 * configuration. The active configuration, pair and mode change through their property setters,
 * which keep the pair valid for the configuration and raise change events. GetActivePortPairConfig
 * combines the three to look up one entry. State can also be copied from a clone, reset to
 * defaults, or saved and restored through ISerializable under four named keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic;
using System.Collections;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    internal class ImpedanceTransformationPortPairConfigurationCollection :
                IImpedanceTransformationPortPairConfigurationCollection,
                ISerializable
    {
        #region events

        /// <summary>
        /// Raised by the matching property setters. The configuration and mode events fire on every
        /// assignment, even an unchanged value. The pair event fires only when the pair actually
        /// changes.
        /// </summary>
        public event EventHandler<OneParamEventArg<ImpedancePortConfiguration>> IsActivePortConfigurationChangeEvent;
        public event EventHandler<OneParamEventArg<ImpedancePortPair>> IsActiveImpedancePortPairSelectionChangeEvent;
        public event EventHandler<OneParamEventArg<ImpedanceMode>> IsActiveImpedanceModeSelectionChangeEvent;
        #endregion

        #region internal types

        /// <summary>
        /// Entries are added in construction order, which FindPortPairConfig(pair, mode) and
        /// InitializeFromClone both depend on.
        /// </summary>
        private List<IImpedanceTransformationPortPairConfiguration> portPairConfigs;
        /// <summary>
        /// Starts at UNKNOWN so the deserialization constructor leaves this value when the stream
        /// has no ActivePortConfiguration entry.
        /// </summary>
        private ImpedancePortConfiguration activePortConfiguration = ImpedancePortConfiguration.UNKNOWN;
        private ImpedancePortPair activePortPair;
        private ImpedanceMode activeMode;

        #endregion

        #region private methods
        //Method
        private void AddDifferentialAndCommonModeToPortPairConfigs(
                                ImpedancePortConfiguration portConfig,
                                ImpedancePortPair portPair,
                                ImpedanceTransformation parent)
        {
            // An invalid pair adds nothing, so only the pairs accepted for a configuration get
            // entries, each as a differential and a common entry.
            if (ValidatePortPairForPortConfiguration(portConfig, portPair))
            {
                portPairConfigs.Add(new ImpedanceTransformationPortPairConfiguration(portConfig, 
                                                                                      portPair, 
                                                                                      ImpedanceMode.DIFFERENTIAL,
                                                                                      parent));

                portPairConfigs.Add(new ImpedanceTransformationPortPairConfiguration(portConfig, 
                                                                                      portPair, 
                                                                                      ImpedanceMode.COMMON,
                                                                                      parent));
            }
        }
        

        #endregion

        #region public methods
        //Constructors
        internal ImpedanceTransformationPortPairConfigurationCollection(int maxPorts, ImpedanceTransformation parent)
        {
            // maxPorts only sets the list's initial capacity. The list still grows past it as
            // entries are added.
            portPairConfigs = new List<IImpedanceTransformationPortPairConfiguration>(maxPorts);   //Use max ports to determine size of collection

            //add all sets for 3 port
            for (ImpedancePortConfiguration config = ImpedancePortConfiguration.THREE_PORT_LEFT_EXTERNAL;
                config <= ImpedancePortConfiguration.THREE_PORT_BOTH_EXTERNAL;
                config++)
            {
                // Walks the configuration and pair enums in their declared order and relies on
                // validation to drop the pairs that don't fit. For THREE_PORT_LEFT_EXTERNAL, only
                // PAIR_1_2 and PAIR_1_3 produce entries.
                for (ImpedancePortPair pair = ImpedancePortPair.PAIR_1_2; pair <= ImpedancePortPair.PAIR_3_4; pair++)
                {
                    AddDifferentialAndCommonModeToPortPairConfigs(config, pair, parent);
                }
            }

            // UNKNOWN accepts only PAIR_1_2, so it gets exactly two entries. They come after the
            // three-port entries, so a search by pair and mode alone finds the three-port PAIR_1_2
            // entries first.
            AddDifferentialAndCommonModeToPortPairConfigs(ImpedancePortConfiguration.UNKNOWN, ImpedancePortPair.PAIR_1_2, parent);

            //Set Active Config; Default Port Pair and Mode
            if (maxPorts < 4)
            {
                // The configuration is set before the pair, because the pair setter validates
                // against the current configuration and throws on a mismatch. PAIR_1_2 is valid
                // for both UNKNOWN and THREE_PORT_LEFT_EXTERNAL.
                ActivePortConfiguration = ImpedancePortConfiguration.UNKNOWN;
            }
            else
            {
                ActivePortConfiguration = ImpedancePortConfiguration.THREE_PORT_LEFT_EXTERNAL;
            }
            // If the configuration setter already moved the pair to PAIR_1_2, this assignment is a
            // no-op and raises no event.
            ActivePortPair = ImpedancePortPair.PAIR_1_2;
            ActiveMode = ImpedanceMode.DIFFERENTIAL;
        }

        /// <summary>
        /// Assigns fields directly, bypassing the setters, so restored values get no pair
        /// validation and raise no events. Unrecognised entry names are ignored, and missing ones
        /// leave the field defaults, including a null list.
        /// </summary>
        protected ImpedanceTransformationPortPairConfigurationCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "PortPairConfigs":
                            portPairConfigs = (List<IImpedanceTransformationPortPairConfiguration>)entry.Value;
                            break;
                        case "ActivePortConfiguration":
                            activePortConfiguration = (ImpedancePortConfiguration)entry.Value;
                            break;
                        case "ActivePortPair":
                            activePortPair = (ImpedancePortPair)entry.Value;
                            break;
                        case "ActiveMode":
                            activeMode = (ImpedanceMode)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of ImpedanceTransformationPortPairConfigurationCollection.",
                                                                                                                            ex);
                // Logs and rethrows so that deserialization still fails for the caller.
                throw;
            }
        }

        //ISerializable Methods
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    // These four key names must match the cases in the deserialization constructor
                    // exactly.
                    info.AddValue("PortPairConfigs", portPairConfigs);
                    info.AddValue("ActivePortConfiguration", activePortConfiguration);
                    info.AddValue("ActivePortPair", activePortPair);
                    info.AddValue("ActiveMode", activeMode);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ImpedanceTransformationPortPairConfigurationCollection", ex);
                throw;
            }
        }

        //InitializeFromClone
        internal void InitializeFromClone(IImpedanceTransformationPortPairConfigurationCollection clone)
        {
            try
            {
                // A null clone falls back to the defaults rather than copying anything.
                if (clone != null)
                {
                    // Copies entry by entry at the same index. This assumes both lists were built
                    // in the same order and that this list is at least as long as the clone's.
                    // Each local entry must be the concrete
                    // ImpedanceTransformationPortPairConfiguration, or the cast throws.
                    for (int i = 0; i < clone.PortPairConfigs.Count; i++)
                    {
                        //initialize this instance from the port pairs in the clone collection
                        ((ImpedanceTransformationPortPairConfiguration)(portPairConfigs[i])).InitializeFromClone(clone.PortPairConfigs[i]);
                    }

                    // The configuration is restored first so that the pair setter validates the
                    // clone's pair against the clone's configuration. All three setters raise
                    // their events.
                    ActivePortConfiguration = clone.ActivePortConfiguration;
                    ActivePortPair = clone.ActivePortPair;
                    ActiveMode = clone.ActiveMode;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of ImpedanceTransformationPortPairConfigurationCollection.", ex);
                throw;
            }
        }

        internal void SetToDefault()
        {
            try
            {
                // The typed foreach casts each entry to the concrete class, so an entry of another
                // IImpedanceTransformationPortPairConfiguration type throws InvalidCastException.
                foreach (ImpedanceTransformationPortPairConfiguration portPairConfig in PortPairConfigs)
                {
                    portPairConfig.SetToDefault();
                }

                // Unlike the constructor, this always picks THREE_PORT_LEFT_EXTERNAL, whatever
                // maxPorts the collection was built with.
                ActivePortConfiguration = ImpedancePortConfiguration.THREE_PORT_LEFT_EXTERNAL;
                ActivePortPair = ImpedancePortPair.PAIR_1_2;
                ActiveMode = ImpedanceMode.DIFFERENTIAL;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of ImpedanceTransformationConfigCollection.", ex);
                throw;
            }
        }
        #endregion

        #region IImpedanceTransformationPortPairConfigurationCollection
        public List<IImpedanceTransformationPortPairConfiguration> PortPairConfigs
        {
            get
            {
                return portPairConfigs;
            }
            // Replaces the whole list without revalidating the active selection, so
            // GetActivePortPairConfig may then find no match.
            set
            {
                portPairConfigs = value;
            }
        }

        /// <summary>
        /// Returns null when nothing matches. With several matches, the loop keeps overwriting and
        /// so returns the last one. The constructor adds each configuration, pair and mode at most
        /// once.
        /// </summary>
        public IImpedanceTransformationPortPairConfiguration FindPortPairConfig(ImpedancePortConfiguration config,
                                                                                ImpedancePortPair pair,
                                                                                ImpedanceMode mode)
        {
            IImpedanceTransformationPortPairConfiguration result = null;

            IEnumerable<IImpedanceTransformationPortPairConfiguration> search =
                        from entry in PortPairConfigs
                        where entry.PortConfiguration == config && entry.PortPair == pair && entry.Mode == mode
                        select entry;

            foreach (IImpedanceTransformationPortPairConfiguration entry in search)
            {
                result = entry;
            }

            return result;
        }

        /// <summary>
        /// Ignores the port configuration and returns the first match in list order. For PAIR_1_2
        /// with DIFFERENTIAL, the THREE_PORT_LEFT_EXTERNAL entry is found before the UNKNOWN one,
        /// because the constructor adds UNKNOWN last.
        /// </summary>
        public IImpedanceTransformationPortPairConfiguration FindPortPairConfig(ImpedancePortPair pair,
                                                                                ImpedanceMode mode)
        {
            IImpedanceTransformationPortPairConfiguration result = null;

            IEnumerable<IImpedanceTransformationPortPairConfiguration> search =
                        from entry in PortPairConfigs
                        where entry.PortPair == pair && entry.Mode == mode
                        select entry;

            foreach (IImpedanceTransformationPortPairConfiguration entry in search)
            {
                result = entry;
                //we need the first one created with the specified ports and mode.
                break;
            }

            return result;
        }

        /// <summary>
        /// Returns null if the list holds no entry for the active combination, for example after
        /// PortPairConfigs was replaced.
        /// </summary>
        public IImpedanceTransformationPortPairConfiguration GetActivePortPairConfig()
        {
            return FindPortPairConfig(ActivePortConfiguration, ActivePortPair, ActiveMode);
        }

        public int Count
        {
            get
            {
                // Throws NullReferenceException if the list is null, for example after
                // deserializing without a PortPairConfigs entry.
                return PortPairConfigs.Count;
            }
        }

        public ImpedancePortConfiguration ActivePortConfiguration
        {
            get
            {
                return activePortConfiguration;
            }
            // The field is written before the check, so the pair setter validates against the new
            // configuration. If the current pair no longer fits, a default pair is chosen. For
            // example, going from THREE_PORT_LEFT_EXTERNAL with PAIR_1_3 to
            // THREE_PORT_RIGHT_EXTERNAL moves the pair to PAIR_2_3. The pair-change event then
            // fires before the configuration event.
            set
            {
                activePortConfiguration = value;

                if (!ValidatePortPairForPortConfiguration(ActivePortConfiguration, ActivePortPair))
                {
                    switch (activePortConfiguration)
                    {
                        case ImpedancePortConfiguration.THREE_PORT_RIGHT_EXTERNAL:
                            ActivePortPair = ImpedancePortPair.PAIR_2_3;
                            break;
                        case ImpedancePortConfiguration.THREE_PORT_BOTH_EXTERNAL:
                            ActivePortPair = ImpedancePortPair.PAIR_1_4;
                            break;
                        case ImpedancePortConfiguration.THREE_PORT_LEFT_EXTERNAL:
                        case ImpedancePortConfiguration.UNKNOWN:
                        // Any configuration value not listed also lands here. The pair setter then
                        // throws if PAIR_1_2 isn't valid for it.
                        default:
                            ActivePortPair = ImpedancePortPair.PAIR_1_2;
                            break;
                    }
                }

                if (IsActivePortConfigurationChangeEvent != null)
                {
                    IsActivePortConfigurationChangeEvent(this, new OneParamEventArg<ImpedancePortConfiguration>(activePortConfiguration));
                }
            }
        }

        /// <summary>
        /// The single rule for which pairs each configuration allows. Two pairs are allowed for
        /// each three-port configuration, and only PAIR_1_2 for UNKNOWN. Any configuration outside
        /// the switch returns false for every pair.
        /// </summary>
        private bool ValidatePortPairForPortConfiguration(ImpedancePortConfiguration portConfiguration, ImpedancePortPair portPair)
        {
            bool result = false;

            switch (portConfiguration)
            {
                case ImpedancePortConfiguration.THREE_PORT_LEFT_EXTERNAL:
                    if ((portPair == ImpedancePortPair.PAIR_1_2) || (portPair == ImpedancePortPair.PAIR_1_3))
                    {
                        result = true;
                    }
                    break;
                case ImpedancePortConfiguration.THREE_PORT_RIGHT_EXTERNAL:
                    if ((portPair == ImpedancePortPair.PAIR_2_3) || (portPair == ImpedancePortPair.PAIR_2_4))
                    {
                        result = true;
                    }
                    break;
                case ImpedancePortConfiguration.THREE_PORT_BOTH_EXTERNAL:
                    if ((portPair == ImpedancePortPair.PAIR_1_4) || (portPair == ImpedancePortPair.PAIR_3_4))
                    {
                        result = true;
                    }
                    break;
                case ImpedancePortConfiguration.UNKNOWN:
                    if (portPair == ImpedancePortPair.PAIR_1_2)
                    {
                        result = true;
                    }
                    break;
            }

            return result;
        }

        public ImpedancePortPair ActivePortPair
        {
            get
            {
                return activePortPair;
            }
            set
            {
                // Assigning the current pair is a no-op, with no validation and no event. So an
                // already-invalid pair is never rechecked here.
                if (activePortPair != value)
                {
                    if (ValidatePortPairForPortConfiguration(ActivePortConfiguration, value))
                    {
                        activePortPair = value;

                        if (IsActiveImpedancePortPairSelectionChangeEvent != null)
                        {
                            IsActiveImpedancePortPairSelectionChangeEvent(this, new OneParamEventArg<ImpedancePortPair>(activePortPair));
                        }
                    }
                    else
                    {
                        // An invalid pair leaves the active pair unchanged and raises no event.
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentOutOfRangeException(AC_MiddleTierPublic.VNAException.ExceptionEnum.FIRMWARE_ERR,
                            "Selected Port Pair is not valid for current Port Configuration.",
                            "ActiveImpedancePortPairSelection");
                    }

                }
            }
        }

        public ImpedanceMode ActiveMode
        {
            get
            {
                return activeMode;
            }
            set
            {
                // Any mode value is accepted without checking it against the entries in the list.
                activeMode = value;

                if (IsActiveImpedanceModeSelectionChangeEvent != null)
                {
                    IsActiveImpedanceModeSelectionChangeEvent(this, new OneParamEventArg<ImpedanceMode>(activeMode));
                }
            }
        }
        #endregion
    }
}
