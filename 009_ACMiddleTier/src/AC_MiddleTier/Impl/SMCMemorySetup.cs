/*
 * Holds four values recorded when a memory is saved: whether it was saved with SMC, whether SMC
 * special handling was on at the time, and the peak center and start range. Values come from the
 * four-argument constructor, from SetPeakInfoDuringSave, from InitializeFromClone, or from the
 * serialization constructor. SetToDefault clears all four to false and zero. GetObjectData and the
 * serialization constructor must use the same four key names, or the unmatched field loads at its
 * default. Serialization and clone failures are logged to the event log and rethrown.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;

using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class SMCMemorySetup: ISMCMemorySetup, ISerializable
    {
        #region Fields (4) 

        private bool savedWithSMC;
        private bool isSMCSpecialHandlingModeDuringSave;
        private double peakCenter;
        private double startRange;
        #endregion Fields 

        #region Constructors (3) 

        /// <summary>
        /// The range argument is stored as startRange; no validation is done on either double.
        /// </summary>
        public SMCMemorySetup(bool savedWithSMC, bool isSMCSpecialHandling, double peakCenter, double range)
        {
            this.savedWithSMC = savedWithSMC;
            this.isSMCSpecialHandlingModeDuringSave = isSMCSpecialHandling;
            this.peakCenter = peakCenter;
            this.startRange = range;
        }

        /// <summary>
        /// Used by TraceMemory's constructor, so every new trace memory starts with both flags
        /// false and both numbers zero.
        /// </summary>
        public SMCMemorySetup()
        {
            SetToDefault();
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        public SMCMemorySetup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are enumerated instead of fetched by key, so a missing key leaves its
                // field at false or 0 instead of throwing, and unknown names are ignored.
                foreach (SerializationEntry serializationEntry in info)
                {
                    switch (serializationEntry.Name)
                    {
                        case "SavedWithSMC":
                            // Each cast is unboxing, so an entry stored as a different type throws
                            // InvalidCastException, which the catch below logs before rethrowing.
                            savedWithSMC = (bool)serializationEntry.Value;
                            break;
                        case "SMCSpecialHandling":
                            isSMCSpecialHandlingModeDuringSave = (bool)serializationEntry.Value;
                            break;
                        case "PeakCenter":
                            peakCenter = (double)serializationEntry.Value;
                            break;
                        case "StartRange":
                            startRange = (double)serializationEntry.Value;
                            break;
                    } // switch result
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SMCMemorySetup.", ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        } // constructor

        #endregion Constructors 

        #region Properties (4) 

        public bool SavedWithSMC
        {
            get { return savedWithSMC; }
            internal set { savedWithSMC = value; }
        }

        public bool IsSMCSpecialHandlingModeDuringSave
        {
            get { return isSMCSpecialHandlingModeDuringSave; }
            internal set { isSMCSpecialHandlingModeDuringSave = value; }
        }

        public double PeakCenter
        {
            get { return peakCenter; }
            internal set { peakCenter = value; }
        }

        public double StartRange
        {
            get { return startRange; }
            internal set { startRange = value; }
        }

        #endregion Properties 

        #region Methods (4) 

        // Public Methods (2) 

        /// <summary>
        /// Serialization method
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The key "SMCSpecialHandling" differs from the property name; it must stay equal
                // to the case label in the serialization constructor.
                info.AddValue("SavedWithSMC", savedWithSMC);
                info.AddValue("SMCSpecialHandling", isSMCSpecialHandlingModeDuringSave);
                info.AddValue("PeakCenter", peakCenter);
                info.AddValue("StartRange", startRange);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SMCMemorySetup.", ex);
                throw;
            }
        }

        public void InitializeFromClone(ISMCMemorySetup clone)
        {
            try
            {
                // A null clone resets to defaults instead of keeping the current values.
                if (clone != null)
                {
                    savedWithSMC = clone.SavedWithSMC;
                    isSMCSpecialHandlingModeDuringSave = clone.IsSMCSpecialHandlingModeDuringSave;
                    peakCenter = clone.PeakCenter;
                    startRange = clone.StartRange;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in calling InitializeFromClone of SMCMemorySetup.", ex);
                throw;
            }
        }

        // Internal Methods (2) 

        internal void SetPeakInfoDuringSave(ISMCPeakParameter parameters)
        {
            // Both flags become true whatever they held before. Unlike InitializeFromClone,
            // parameters is not checked for null, so a null argument throws after the flags are
            // already set.
            this.isSMCSpecialHandlingModeDuringSave = true;
            this.savedWithSMC = true;
            this.startRange = parameters.RangeStart;
            this.peakCenter = parameters.PeakCenter;
        }

        /// <summary>
        /// Called by the parameterless constructor, by InitializeFromClone with a null clone, and
        /// by TraceMemory.SetToDefault.
        /// </summary>
        internal void SetToDefault()
        {
            this.isSMCSpecialHandlingModeDuringSave = false;
            this.savedWithSMC = false;
            this.peakCenter = 0;
            this.startRange = 0;
        }

        #endregion Methods 
    }
}
