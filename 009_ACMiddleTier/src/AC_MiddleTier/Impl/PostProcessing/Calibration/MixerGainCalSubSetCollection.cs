/*
 * Keeps the mixer-gain subsets keyed by transmission port and ties them to one shared set of
 * calibration parameters. Assigning Parent pushes those parameters down into every subset, which
 * each subset's CalType setter needs in order to update the shared calibration type. The
 * port-selection helpers mark a subset used and then set the shared port selection to Port_12. The
 * two public Set wrappers log and swallow any failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    class MixerGainCalSubSetCollection : IMixerGainCalSubSetCollection, ISerializable
    {
        IDictionary<TransmissionPort, IMixerGainCalSubSet> coll;
        IICommonRFCalParamAccess parent;

        #region Parent

        /// <summary>
        /// Every value must be a MixerGainCalSubSet, or the cast in the setter throws. After
        /// deserialization, parent is null and the subsets have no shared parameters until this
        /// property is assigned.
        /// </summary>
        internal IICommonRFCalParamAccess Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
                // All sets are collections
                foreach (KeyValuePair<TransmissionPort, IMixerGainCalSubSet> kvp in coll)
                {
                    ((MixerGainCalSubSet)kvp.Value).SetParent(parent);
                }
            }

        }
        #endregion


        #region Singleton Constructors
        public MixerGainCalSubSetCollection(TransmissionPort maxCal,
            IICommonRFCalParamAccess p)
        {
            // The collection starts with exactly one subset, for Port_12, marked used with the
            // normal mixer type.
            coll = new Dictionary<TransmissionPort, IMixerGainCalSubSet>();
            TransmissionPort port = TransmissionPort.Port_12;
            coll.Add(port, new MixerGainCalSubSet(
                port,
                MixerGainType.MIXERTYPE_NORMAL,
                true,
                p));
            // Assigned through the property so every subset, including the one just added,
            // receives the same parameters via SetParent.
            Parent = p;
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Only the dictionary is restored, under the same List key that GetObjectData writes.
        /// </summary>
        protected MixerGainCalSubSetCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                coll =
                    (IDictionary<TransmissionPort, IMixerGainCalSubSet>)
                    info.GetValue("List", typeof(IDictionary<TransmissionPort, IMixerGainCalSubSet>));
            }
            catch
            {
                throw;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("List", coll);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Public Methods
        internal void SetOuterPortSelection()
        {
            // The selection is always Port_12 regardless of which port was marked, matching the
            // single entry the constructor creates.
            Parent.PortSelection = CalPort.Port_12;
        }
        #endregion


        #region Properties
        /// <summary>
        /// Getting a key that is not present throws KeyNotFoundException. The internal setter adds
        /// or replaces the entry without calling SetParent on it.
        /// </summary>
        public IMixerGainCalSubSet this[TransmissionPort key]
        {
            get { return coll[key]; }
            internal set { coll[key] = value; }
        }

        public int Count
        {
            get { return coll.Count; }
        }

        /// <summary>
        /// No guard here: a missing key or a null Parent throws to the caller, unlike the two
        /// wrappers below.
        /// </summary>
        public void SetPortUsedInCal(TransmissionPort t, bool val)
        {
            ((MixerGainCalSubSet)this[t]).IsUsed = val;
            SetOuterPortSelection();
        }
        #endregion

        #region Read-only Properties
        /// <summary>
        /// Returns the live dictionary, so changes made by callers affect this collection directly.
        /// </summary>
        public IDictionary<TransmissionPort, IMixerGainCalSubSet> Collection
        {
            get { return coll; }
        }

        public void SetPortToBeUsedInCal(TransmissionPort t)
        {
            try
            {
                SetPortUsedInCal(t, true);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetPortToBeUsedInCal.", ex);
            }
        }

        /// <summary>
        /// CalType is set before the port is marked used, so the shared calibration type and action
        /// flag change even if marking the port then fails. A missing key fails on the first line
        /// and changes nothing. Exceptions are logged and swallowed.
        /// </summary>
        public void SetPortToUseAndCalType(TransmissionPort t, MixerGainType c)
        {
            try
            {
                this[t].CalType = c;
                SetPortUsedInCal(t, true);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetPortToUseAndCalType.", ex);
            }
        }
        #endregion

    }
}
