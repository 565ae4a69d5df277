/*
 * Holds the dominant path and port assignment for a phase-localized extraction built from type-4
 * pair or quad port networks, layered on PhaseLocalizedNetworks. The constructor and
 * InitializeFromClone both rely on SetToDefault, which applies the base defaults first and then
 * picks the port assignment from the extraction type held by the base. Serialization writes both
 * values after the base data, and deserialization matches them by key name. The
 * PortAssignmentUsage getter exposes the stored assignment only for the quad type, and all methods
 * except the property setters log exceptions instead of rethrowing them.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Stores user input for creating Calibration by using type-4 Port Networks.
    /// </summary>
    [Serializable]
    class PhaseLocalizedType4PortNetworks :  PhaseLocalizedNetworks, IPhaseLocalizedType4PortNetworks
    {
        /// <summary>
        /// Indicate the Dominant Path of the current Port Network.
        /// </summary>
        private PhaseLocalizedDominantPath dominantPath;
        /// <summary>
        /// Indicate the Port Assignment to use for the Pair or Quad Networks extraction.
        /// </summary>
        private NetworkExtractionPortAssignment portAssignmentUsage;
        /// <summary>
        /// Parameterized Conductor for init of Object.
        /// </summary>
        /// <param name="commonParam">Common Data.</param>
        /// <param name="type">Type of Network.</param>
        public PhaseLocalizedType4PortNetworks(IICommonRFCalParamAccess commonParam,  PhaseLocalizedNtwkExtractionType type)
            : base(commonParam, type)
        {
            try
            {
                // Runs this class's override, so the extraction type passed to the base
                // constructor decides the default port assignment.
                this.SetToDefault();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of PhaseLocalizedType4PortNetworks.", ex);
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

                // The keys written here must match the case labels in the deserialization
                // constructor, or the values are lost on reload.
                info.AddValue("DominantPath", this.dominantPath, typeof(PhaseLocalizedDominantPath));
                // The raw field is written here, not the getter's result, so a non-quad object
                // keeps its stored assignment through a round trip.
                info.AddValue("PortAssignmentUsage", this.portAssignmentUsage, typeof(NetworkExtractionPortAssignment));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PhaseLocalizedType4PortNetworks", ex);
            }
        }

        /// <summary>
        /// Special Constructor for Deserialization.
        /// </summary>
        protected PhaseLocalizedType4PortNetworks(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {                
                //  Loop through all the enties 
                foreach (var entry in info)
                {
                    // Base-class entries fall to the default branch. A missing key leaves its
                    // field at the zero enum value, since SetToDefault is not run here.
                    switch (entry.Name)
                    {
                        case "DominantPath":
                            dominantPath = (PhaseLocalizedDominantPath) entry.Value;
                            break;
                        case "PortAssignmentUsage":
                            portAssignmentUsage = (NetworkExtractionPortAssignment) entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of PhaseLocalizedType4PortNetworks", ex);
            }
        }

        internal void InitializeFromClone(IPhaseLocalizedType4PortNetworks clone)
        {
            try
            {
                if (clone != null)
                {
                    // Shared base data is copied first, then this class's two values.
                    base.InitializeFromClone(clone);

                    this.dominantPath = clone.DominantPath;
                    // This reads the clone's getter, so copying from a clone that is not of the
                    // quad type stores DEFAULT, whatever that clone had stored. The fields are
                    // assigned directly and no change event fires.
                    this.portAssignmentUsage = clone.PortAssignmentUsage;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of PhaseLocalizedType4PortNetworks", ex);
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
                dominantPath = PhaseLocalizedDominantPath.PD_A;

                // Example: TYPE_4_QUAD_NTWK gets PORT_1_23_4, and every other extraction type gets
                // DEFAULT.
                if (PhaseLocalizedType == PhaseLocalizedNtwkExtractionType.TYPE_4_QUAD_NTWK)
                {
                    portAssignmentUsage = NetworkExtractionPortAssignment.PORT_1_23_4;
                }
                else
                {
                    portAssignmentUsage = NetworkExtractionPortAssignment.DEFAULT;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of PhaseLocalizedType4PortNetworks", ex);
            }
        }

        #region Properties        
        /// <summary>
        /// Gets or sets the Dominant Path.
        /// </summary>
        public PhaseLocalizedDominantPath DominantPath
        {
            get
            {
                return this.dominantPath;
            }
            set
            {
                this.dominantPath = value;
                // The event fires after the store, so listeners see the new path.
                this.FireChangeParamStatusEvent();
            }
        }

        /// <summary>
        /// Gets or sets the Port Assignment being used for Extraction.
        /// </summary>
        public NetworkExtractionPortAssignment PortAssignmentUsage
        {
            get
            {
                // For a non-quad network this returns DEFAULT even if the setter stored another
                // value. The stored value stays in the field and is still serialized.
                if (PhaseLocalizedType == PhaseLocalizedNtwkExtractionType.TYPE_4_QUAD_NTWK)
                {
                    return portAssignmentUsage;
                }
                else
                {
                    return NetworkExtractionPortAssignment.DEFAULT; 
                }
            }
            set
            {
                // Accepts any value for any extraction type without validation.
                this.portAssignmentUsage = value;
                this.FireChangeParamStatusEvent();
            }
        }
        #endregion
    }
}
