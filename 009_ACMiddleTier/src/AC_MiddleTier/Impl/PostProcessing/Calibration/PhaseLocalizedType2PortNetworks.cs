/*
 * Holds the selected transmission port for a phase-localized extraction built from type-2 port
 * networks, layered on the shared data kept by PhaseLocalizedNetworks. Construction runs the base
 * constructor and then SetToDefault, which applies the base defaults before choosing PORT_1_2.
 * Serialization writes the base data first and then SelectedPorts, and the deserialization
 * constructor finds that value again by its key name. InitializeFromClone copies the values from
 * another instance, or resets to defaults when none is given. The SelectedPort setter checks the
 * system configuration and throws, while the other methods log exceptions to the event log and do
 * not rethrow them.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Stores user input for creating Calibration by using type-2 Port Networks.
    /// </summary>
    [Serializable]
    class PhaseLocalizedType2PortNetworks : PhaseLocalizedNetworks, IPhaseLocalizedType2PortNetworks
    {
        /// <summary>
        /// Indicates the Selected Ports.
        /// </summary>
        private TransmissionPort selectedPorts;
        /// <summary>
        /// Parameterized Conductor for init of Object.
        /// </summary>
        /// <param name="commonParam">Common Data.</param>
        /// <param name="type">Type of Network.</param>
        public PhaseLocalizedType2PortNetworks(IICommonRFCalParamAccess commonParam,  PhaseLocalizedNtwkExtractionType type)
            : base(commonParam, type)
        {
            try
            {
                // Runs this class's SetToDefault override, which resets the base values before the
                // port. If it fails, the error is only logged, so the object is still created in
                // whatever state it reached.
                this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedType2PortNetworks.", ex);
            }
        }

        /// <summary>
        /// GetObjectData() override for implements ISerializable.
        /// </summary>
        /// <param name="info">Container to store serialized data.</param>
        /// <param name="context">StreamingContext.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                // Written under the key "SelectedPorts", which the deserialization constructor
                // matches by exact name, so both places must use the same string.
                info.AddValue("SelectedPorts", this.selectedPorts, typeof(TransmissionPort));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedType2PortNetworks", ex);
            }
        }

        /// <summary>
        /// Special Constructor for Deserialization.
        /// </summary>
        protected PhaseLocalizedType2PortNetworks(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                //  Loop through all the enties 
                foreach (var entry in info)
                {
                    // Entries written by the base class fall through the default branch. If there
                    // is no SelectedPorts entry, the field keeps its zero enum value, because
                    // SetToDefault is not run on this path.
                    switch (entry.Name)
                    {
                        case "SelectedPorts":
                            selectedPorts = (TransmissionPort) entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedType2PortNetworks", ex);
            }
        }

        internal void InitializeFromClone(IPhaseLocalizedType2PortNetworks clone)
        {
            try
            {
                // A null clone resets every value to its default instead of leaving the current
                // values in place.
                if (clone != null)
                {
                    base.InitializeFromClone(clone);
                    // Assigns the field directly, so the setter's two-port check and its change
                    // event are both skipped.
                    this.selectedPorts = clone.SelectedPort;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedType2PortNetworks", ex);
            }
        }

        /// <summary>
        /// Set Default values to all Parameters.
        /// </summary>
        internal override void SetToDefault()
        {
            try
            {
                base.SetToDefault();
                // PORT_1_2 is the only value the setter accepts when the external ports test set
                // is off, so this default is valid in either configuration.
                selectedPorts = TransmissionPort.PORT_1_2;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedType2PortNetworks", ex);
            }
        }
        #region Properties
        /// <summary>
        /// Gets or sets the Selected Ports.
        /// </summary>
        /// <exception cref="VNAArgumentException">Input Parameters violate .NA Requirements.</exception>
        public AC_MiddleTierPublic.MTEnum.TransmissionPort SelectedPort
        {
            get
            {
                return selectedPorts;
            }
            set
            {
                // The configuration is read each time the value is set. With the test set on, any
                // port is accepted. With it off, a value other than PORT_1_2 throws before the
                // field changes or the event fires.
                if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    if (value != TransmissionPort.PORT_1_2)
                    {
                        string message = "On Two Port System can only have Port 1-2 as selection.";
                        throw new VNAArgumentException(ExceptionEnum.VNAARGS_NOT_AVAILABLE, message, "Not Available.");
                    }

                }
                selectedPorts = value;
                // The event fires only after the field is updated, so listeners read the new
                // value.
                this.FireChangeParamStatusEvent();
            }
        }
        #endregion

    }
}
