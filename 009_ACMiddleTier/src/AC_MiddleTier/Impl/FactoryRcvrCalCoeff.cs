/*
 * Holds the receiver calibration coefficients for one attenuator step, together with the power
 * used to make them. FactoryRcvrCalCoeffCollection creates one entry per step and then sizes its
 * float list with SetupCoeffList. InitializeFromClone refills an entry from another
 * IFactoryRcvrCalCoeff. The entry round-trips through ISerializable under the keys "Step",
 * "CoeffList" and "PwrUsed". The coefficient list is handed out by reference, so callers fill it
 * in place.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace AC_MiddleTier.Impl
{
    [Serializable]
    [SuppressMessage("AldaVik.Standard.Publishable", "AC0015:V2 Class design rule", Justification = "Standard.  Class implement serialization.")]
    [SuppressMessage("AldaVik.Standard.Publishable", "AC0018:V2 Class design rule", Justification = "Standard.  Customer will never use this class.")]
    internal class FactoryRcvrCalCoeff : IFactoryRcvrCalCoeff, ISerializable
    {
        /// <summary>
        /// Privately held attenuator step.
        /// </summary>
        private AttenuationSteps step;

        /// <summary>
        /// Our underlying collection
        /// </summary>
        private List<float> coeffList;

        /// <summary>
        /// Power used when generating the coefficients.
        /// </summary>
        private float pwrUsed;

        /// <summary>
        /// A new entry starts with an empty coefficient list and zero power until SetupCoeffList
        /// sizes it. Afterwards only InitializeFromClone or deserialization rewrite the step.
        /// </summary>
        internal FactoryRcvrCalCoeff(AttenuationSteps step)
        {
            this.step = step;
            this.coeffList = new List<float>();
            this.pwrUsed = 0;
        }
        /// <summary>
        /// Drops only the coefficient list, so CalCoeffList returns null afterwards while the step
        /// and power keep their values.
        /// </summary>
        internal void CleanUp()
        {
            this.coeffList = null;
        }

        /// <summary>
        /// Serialization constructor for derivable classes.
        /// </summary>
        protected FactoryRcvrCalCoeff(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The inner catch stops reading at the first failing key and logs nothing. For
                // example, if "CoeffList" is absent, step is restored but coeffList stays null and
                // pwrUsed stays 0.
                try
                {
                    step = (AttenuationSteps)info.GetValue("Step", typeof(AttenuationSteps));
                    coeffList = (List<float>)info.GetValue("CoeffList", typeof(List<float>));
                    pwrUsed = info.GetSingle("PwrUsed");
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of FactoryRcvrCalCoeff.", ex);
            }
        }

        /// <summary>
        /// Required to implement ISerializable.  Supports serialization of class members.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These keys must match the ones read by the serialization constructor. The list
                // is added as an object, so its own serialization carries the floats.
                try
                {
                    info.AddValue("Step", step);
                    info.AddValue("CoeffList", (Object)coeffList);
                    info.AddValue("PwrUsed", pwrUsed);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of FactoryRcvrCalCoeffCollection", ex);
            }
        }

        #region Clone collection
        /// <summary>
        /// Initialize the retained data containers from the clone
        /// data container.
        /// </summary>
        /// <param name="clone">The collection we're copying</param>
        internal void InitializeFromClone(IFactoryRcvrCalCoeff clone)
        {
            try
            {
                // Step and power are assigned before the list copy. If the copy throws, they
                // already hold the clone's values while the coefficients do not, and the exception
                // is logged rather than rethrown.
                this.step = clone.AttenuatorStep;
                this.pwrUsed = clone.CalEffPwrUsed;
                ActionClass.ActionHelper.CopyList<float>(this.coeffList, clone.CalCoeffList);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of FactoryRcvrCalCoeffCollection.", ex);
            }
        }
        #endregion

        /// <summary>
        /// Used during object initialization
        /// </summary>
        internal void DefaultSetup()
        {
        }
        /// <summary>
        /// Attenuator step.
        /// </summary>
        public AttenuationSteps AttenuatorStep
        {
            get { return step; }
        }

        /// <summary>
        /// Coefficient list per attenuator step
        /// </summary>
        public List<float> CalCoeffList
        {
            // Returns the live list, not a copy; FactoryRcvrCalCoeffCollection.CopyCoefficient
            // writes coefficients into it through this getter.
            get { return coeffList; }
        }
        /// <summary>
        /// Sizes the list to numPoints + 1 entries (10 points gives 11 coefficients) and records
        /// dftPwr as the power used.
        /// </summary>
        internal void SetupCoeffList(int numPoints, float dftPwr)
        {
            this.pwrUsed = dftPwr;
            HelperFunctions.ComputeNewListSize<float>((numPoints + 1),
                coeffList, 0);
        }
        public float CalEffPwrUsed 
        {
            get
            {
                return pwrUsed;
            }
        }
    }
}
