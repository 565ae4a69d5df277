/*
 * Holds one port pair's impedance settings: resistive and reactive values defaulting to 50 and 0,
 * the mode, the port configuration and pair identifiers, and the parent ImpedanceTransformation.
 * Assigning Resistive or Reactive stores the value and reports the changed configuration and pair
 * to the parent. It then raises the matching event only when this pair's configuration is the
 * parent's active one. Initialize, SetToDefault and InitializeFromClone change values without any
 * notification. Serialization writes five named values; the parent and the two range validators
 * are not written.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl.PostProcessing
{
    [Serializable]
    internal class ImpedanceTransformationPortPairConfiguration : IImpedanceTransformationPortPairConfiguration, ISerializable
    {

        /// <summary>
        /// These initial values remain after deserialization when the matching entry is missing.
        /// </summary>
        private double resistive = 50;
        private double reactive = 0;
        private MTEnum.ImpedancePortConfiguration portConfig = MTEnum.ImpedancePortConfiguration.NA;
        private MTEnum.ImpedancePortPair portPair = MTEnum.ImpedancePortPair.NA;
        private MTEnum.ImpedanceMode mode;
        private ImpedanceTransformation parent = null;

        // According to OWASP secure coding practices, the data entered must be validated.
        // Resistive and reactive are abstraction-layer parameters, and cannot be validated.

        private Validation.Validator<double> resistiveValidator = new Validation.RangeValidator<double>(new  AC_MiddleTier.Impl.Validation.ValidationSpec<double>(-1000000, 1000000));
        /// <summary>
        /// Both validators accept −1,000,000 to 1,000,000 and are exposed through
        /// ResistiveValidator and ReactiveValidator.
        /// </summary>
        private Validation.Validator<double> reactiveValidator = new Validation.RangeValidator<double>(new Validation.ValidationSpec<double>(-1000000, 1000000));
       
        internal ImpedanceTransformationPortPairConfiguration(MTEnum.ImpedancePortConfiguration portConfig,
                                                      MTEnum.ImpedancePortPair portPair, MTEnum.ImpedanceMode mode,                                                           
                                                      ImpedanceTransformation ctrl)
        {
            this.portConfig = portConfig;
            this.portPair = portPair;
            this.mode = mode;
            this.Parent = ctrl;

            resistive = 50;
            reactive = 0;
        }

        protected ImpedanceTransformationPortPairConfiguration(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries may arrive in any order; unknown names are skipped, and missing ones
                // leave the field defaults. Parent stays null after this constructor.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "PortConfiguration":
                            portConfig = (MTEnum.ImpedancePortConfiguration)entry.Value;
                            break;
                        case "PortPair":
                             portPair = (MTEnum.ImpedancePortPair)entry.Value;
                             break;
                    case "Mode":
                            mode = (MTEnum.ImpedanceMode)entry.Value;
                            break;
                        case "Resistive":
                            resistive = Convert.ToDouble(entry.Value);
                            break;
                        case "Reactive":
                            reactive = Convert.ToDouble(entry.Value);
                            break;
                        default:
                             break;
                    }
                }
            }
            catch (Exception h)
            {
                Impl.MtELWrapper.WriteErrorToEventLog("Error in serialization of ImpedanceTransformationPortConfiguration.", h);
                throw;
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            
            try
            {
                // These names must match the cases in the serialization constructor.
                info.AddValue("PortConfiguration", portConfig);
                info.AddValue("PortPair", portPair);
                info.AddValue("Mode", mode);
                info.AddValue("Resistive", resistive);
                info.AddValue("Reactive", reactive);
            }
            catch (Exception h)
            {
                Impl.MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ImpedanceTransformationPort",h);
                throw;
            }
        }

        /// <summary>
        /// Copies all five values while keeping Parent, and neither notifies the parent nor raises
        /// events.
        /// </summary>
        internal void InitializeFromClone(IImpedanceTransformationPortPairConfiguration clone)
        {
            reactive = clone.Reactive;
            resistive = clone.Resistive;
            portConfig = clone.PortConfiguration;
            portPair = clone.PortPair;
            mode = clone.Mode;

        }

        /// <summary>
        /// Sets both fields directly, bypassing the property setters, so no parent notification or
        /// event occurs.
        /// </summary>
        internal void Initialize(double resistive, double reactive)
        {
            this.resistive = resistive;
            this.reactive = reactive;
        }

		/// <summary>
		/// Restores 50 and 0 without any notification.
		/// </summary>
		internal void SetToDefault() 
        {
			resistive = 50;
			reactive = 0;
		}

        internal Validation.Validator<double> ResistiveValidator
        {
            get { return resistiveValidator; }
            set { resistiveValidator = value; }
        }
        internal Validation.Validator<double> ReactiveValidator
        {
            get { return reactiveValidator; }
            set { reactiveValidator = value; }
        }

        internal ImpedanceTransformation Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// The event arguments carry the pair, the mode and the new value.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>> portPairResistChangeEvent;
        public event EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>> portPairReactChangeEvent;

        public MTEnum.ImpedancePortConfiguration PortConfiguration
        {
            get { return portConfig; }
            internal set { portConfig = value; }
        }

        public MTEnum.ImpedancePortPair PortPair
        {
            get { return portPair; }
            internal set { portPair = value; }
        }

        public MTEnum.ImpedanceMode Mode
        {
            get { return mode; }
            internal set { mode = value; }
        }

        public double Resistive
        {
            get { return resistive; }
            set
            {
                try
                {
                    // According to OWASP secure coding practices, the data entered must be validated.
                    // Resistive and reactive are abstraction-layer parameters, and cannot be validated.

                    resistive = value;

                    // The value is stored before the parent is notified, so if notification throws
                    // (for example when Parent is null), the new value stays and the exception is
                    // only logged.
                    Parent.SetResistiveChange(this.PortConfiguration, this.PortPair);
                    // The event is raised only for the parent's active configuration; changes to
                    // an inactive configuration are stored and reported to the parent but raise no
                    // event.
                    if (portPairResistChangeEvent != null && PortConfiguration == Parent.PortConfigurations.ActivePortConfiguration)
                    {
                        portPairResistChangeEvent(this, new ThreeParamEventArgs<MTEnum.ImpedancePortPair, 
                            MTEnum.ImpedanceMode, double>(this.PortPair, this.Mode, resistive));
                    }
                }
                catch (Exception h)
                {
                    // The error is logged and not rethrown, so code assigning the value never sees
                    // an exception.
                    Impl.MtELWrapper.WriteErrorToEventLog("Exception caught in the port pair configuration's Resistive setter in ImpedanceTransformation.cs " , h);
                }
            }
        }

        public double Reactive
        {
            get { return reactive; }
            set
            {
                try
                {
                    // According to OWASP secure coding practices, the data entered must be validated.
                    // Resistive and reactive are abstraction-layer parameters, and cannot be validated.
                    reactive = value;

                    // Follows the same order and rules as Resistive: store the value, notify the
                    // parent, then raise the event only for the active configuration.
                    Parent.SetReactiveChange(this.PortConfiguration, this.PortPair);
                    if (portPairReactChangeEvent != null && PortConfiguration == Parent.PortConfigurations.ActivePortConfiguration)
                    {
                        portPairReactChangeEvent(this, new ThreeParamEventArgs<MTEnum.ImpedancePortPair,
                            MTEnum.ImpedanceMode, double>(this.PortPair, this.mode, reactive));
                    }
                }
                catch (Exception h)
                {
                    Impl.MtELWrapper.WriteErrorToEventLog("Exception caught in the port pair configuration's Reactive setter in ImpedanceTransformation.cs ", h);
                }
            }
        }
    }
}
