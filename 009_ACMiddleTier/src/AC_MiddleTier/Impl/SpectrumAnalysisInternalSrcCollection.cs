/*
 * Keeps the settings shared by a spectrum analysis's internal sources: one settings object per
 * source, plus common offset, phase synchronization, phase offset and a dual drive port choice.
 * The constructor builds the per-source objects and then resets everything, so
 * CreateInternalSrcSettings has to run before SetToDefault, which walks the list by Count. Public
 * setters store the value and raise UpdateOtherSrcSettingEvent. State can be copied from another
 * collection with InitializeFromClone or round-tripped through ISerializable. Failures in those
 * paths and in SetToDefault are written to the event log and not rethrown.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
	internal class SpectrumAnalysisInternalSrcCollection : ISpectrumAnalysisInternalSrcCollections, ISerializable
	{
        protected List<ISpectrumAnalysisInternalSrcSettings> internalSources;
        protected bool commOffsetEnabled;
        protected bool phaseSyncEnabled;
        protected DualDrivePorts dualDrivingPorts;
        protected double phaseOffsetValue;
        protected SpectrumAnalysis parent;		// the parent that this object belongs too

       public event EventHandler<OneParamEventArg<IntSrcEnum>> UpdateSrcSettingEvent;
       public event EventHandler UpdateOtherSrcSettingEvent;

       public SpectrumAnalysisInternalSrcCollection(int maxSrc, ISpectrumAnalysis SA)
		{
			// A direct cast throws InvalidCastException if SA is a different ISpectrumAnalysis
			// implementation. A null SA stays null.
			parent = (SpectrumAnalysis) SA;
           
            //Dimension internal source object to max number of internal sources available
            internalSources = new List<ISpectrumAnalysisInternalSrcSettings>(maxSrc);

            // Must come before SetToDefault, because SetToDefault loops up to Count - 1 and finds
            // nothing to reset on an empty list.
            CreateInternalSrcSettings();
                       
            //To internal source objects with default values
            SetToDefault();                          
		}

        /// <summary>
        /// Creates the internal source settings, one for each internal source
        /// </summary>
        protected virtual void CreateInternalSrcSettings()
        {
            // Adds one entry per enum value in ascending order. The indexer reads
            // internalSources[(int)key], so lookups work only while list position equals the
            // enum's integer value. Each entry is given this collection and the parent.
            for (IntSrcEnum i = IntSrcEnum.Source1; i <= IntSrcEnum.Source2; i++)
            {
                ISpectrumAnalysisInternalSrcSettings internalSrcSettings = new SpectrumAnalysisInternalSrcSettings(this, i, parent);
                internalSources.Add(internalSrcSettings);
            }
        }

        /// <summary>
        /// Constructor used during deserialization.  It reads the serialized values 
        /// back into the fields.
        /// </summary>
        protected SpectrumAnalysisInternalSrcCollection(SerializationInfo info, StreamingContext context)
        {
            // Entries are matched by name, and unknown names are skipped. A missing entry leaves
            // its field at the type default, for example a null list, which makes Count return 0.
            // The parent is not stored, so it is null after deserialization.
            try
            {
                SerializationInfoEnumerator mtDataEnum;

                mtDataEnum = info.GetEnumerator();
                while (mtDataEnum.MoveNext())
                {
                    SerializationEntry entry = mtDataEnum.Current;

                    switch (entry.Name)
                    {
                        case "CommonOffsetEnabled": commOffsetEnabled = (bool)entry.Value; break;
                        case "PhaseSyncEnabled": phaseSyncEnabled = (bool)entry.Value; break;
                        case "PhaseOffsetValue": phaseOffsetValue = (double)entry.Value; break;
                        case "DualDrivingPorts": dualDrivingPorts = (DualDrivePorts)entry.Value; break;
                        case "InternalSources": internalSources = (List<ISpectrumAnalysisInternalSrcSettings>)entry.Value; break;
                    }
                }
            }
            catch (Exception err)
            {
                // An exception, such as a bad cast, stops the loop. Fields read before it keep
                // their values and the rest stay at defaults.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumAnalysisInternalSrcCollection", err);
            }
        }

        /// <summary>
        /// Serialize the serializable property to the data stream helper function for deserialization.
        /// </summary>
        /// <param name="info"> deserialization information for the type </param>
        /// <param name="context"> deserialization stream information for the type</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("CommonOffsetEnabled", commOffsetEnabled);
                info.AddValue("PhaseSyncEnabled", phaseSyncEnabled);
                info.AddValue("PhaseOffsetValue", phaseOffsetValue);
                info.AddValue("DualDrivingPorts", dualDrivingPorts);
                // Adds the list object itself, so each contained settings object must also be
                // serializable by the formatter in use.
                info.AddValue("InternalSources", internalSources);
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SpectrumAnalysisInternalSrcCollection", err);
            }
        }

        internal virtual void InitializeFromClone(ISpectrumAnalysisInternalSrcCollections clone) 
		{
            try
            {
                if (clone != null)
                {
                    // Writes the fields directly, not through the properties, so copying raises no
                    // change events.
                    commOffsetEnabled = clone.IsCommonOffsetOn;
                    phaseSyncEnabled = clone.IsPhaseSynchronizationOn;
                    phaseOffsetValue = clone.PhaseOffsetValue;

                    // Takes the clone's stored choice, since the DualDrivingPorts getter returns
                    // Off unless dual drive is allowed.
                    dualDrivingPorts = clone.DualDrivingPortIgnoringActiveSrc;

                    if (clone.Count > 0)
                    {
                        // With a two-source clone, highEnum is 1 and the loop copies positions 0
                        // and 1. If this collection has fewer entries, the indexer throws and the
                        // error is logged after the earlier sources have been copied.
                        int highEnum = (clone.Count - 1);
                        for (IntSrcEnum i = IntSrcEnum.Source1; i <= (IntSrcEnum)highEnum; i++)
                        {
                            ((SpectrumAnalysisInternalSrcSettings)this[i]).InitializeFromClone(clone[i]);
                        }
                    }
                }
                else
                {
                    // A null clone resets this collection instead of leaving the old values in
                    // place.
                    SetToDefault();
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of SpectrumAnalysisInternalSrcCollection", err);
            }
        }

		internal void SetToDefault ()
		{
            try
            {
                commOffsetEnabled = false;
                phaseSyncEnabled = false;
                phaseOffsetValue = 0.0;

                // Undefined is used here because the DualDrivingPorts setter ignores Off and the
                // getter reports Off by itself when dual drive is not allowed.
                dualDrivingPorts = DualDrivePorts.Undefined;

                // For two sources, highEnum is 1, so both settings objects are reset to their own
                // defaults.
                int highEnum = (Count - 1);
                for (IntSrcEnum i = IntSrcEnum.Source1; i <= (IntSrcEnum)highEnum; i++)
                {
                    ((SpectrumAnalysisInternalSrcSettings)this[i]).SetToDefault();
                }
            }
            catch (Exception err)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SpectrumAnalysisInternalSrcCollection", err);
            }
        }

		#region --- Public Interface ---

        public List<ISpectrumAnalysisInternalSrcSettings> InternalSources 
        {
            get { return internalSources; }
            set { internalSources = value; }
        }

        public int Count
        {
            get
            {
                // Guards against a null list, which deserialization can leave behind.
                if (internalSources != null)
                    return internalSources.Count;
                else
                    return 0;
            }
        }

        public ISpectrumAnalysisInternalSrcSettings this[IntSrcEnum key]
        {
            // The key is cast straight to a list position. A key past the end of the list throws
            // ArgumentOutOfRangeException.
            get { return internalSources[(int)key]; }

            internal set { internalSources[(int)key] = value; }
        }

        public System.Collections.Generic.IEnumerator<ISpectrumAnalysisInternalSrcSettings> GetEnumerator()
        {
            return internalSources.GetEnumerator();
        }

        public virtual bool IsBothSourcesOn
        {
            // Reads exactly the Source1 and Source2 entries, so the collection must hold at least
            // two sources.
            get { return (internalSources[(int)IntSrcEnum.Source1].IntSrcState == IntSrcStateEnum.SrcOn) &&
                         (internalSources[(int)IntSrcEnum.Source2].IntSrcState == IntSrcStateEnum.SrcOn);
            }
        }

        public virtual bool IsCommonOffsetOn
        {
            get { return commOffsetEnabled; }
            // No equality check is made, so every assignment raises the event even when the value
            // is unchanged.
            set
            {
                commOffsetEnabled = value;
                FireOtherSettingChange();
            }
        }

        public virtual bool IsPhaseSynchronizationOn
        {
            get { return phaseSyncEnabled; }
            set 
            { 
                phaseSyncEnabled = value;
                FireOtherSettingChange();
            }
        }

        public virtual double PhaseOffsetValue
        {
            get { return phaseOffsetValue; }
            set
            {
                phaseOffsetValue = value;
                FireOtherSettingChange();
            }
        }

        private bool IsDualDrivingPortsAllowed()
        {
            // Dual drive needs both sources on and the external ports test set switched on in the
            // system configuration.
            return IsBothSourcesOn && SystemControl.Instance.Configuration.IsExternalPortsTestSetOn;
        }

        public virtual DualDrivePorts DualDrivingPorts
        {
            get 
            { 
                // When dual drive is not allowed, this reports Off but keeps the stored choice, so
                // the choice comes back once both sources are on again.
                if(IsDualDrivingPortsAllowed() == false)
                    return DualDrivePorts.Off;
        
                return dualDrivingPorts; 
            }
            set 
            {
                // Assigning Off is ignored without an event, and the stored choice stays, for
                // example, at Undefined. This setter therefore never stores Off.
                if (value == DualDrivePorts.Off)
                    return; 
                
                dualDrivingPorts = value;
                FireOtherSettingChange(); 
            }
        }

        public virtual DualDrivePorts DualDrivingPortIgnoringActiveSrc
        {
            // Returns the stored choice no matter the source states. InitializeFromClone relies on
            // this.
            get { return dualDrivingPorts; }
        }

        #endregion
                
        #region --- Internal Interface ---

        internal void FireSrcSettingChange(IntSrcEnum srcNum)
        {
            // Raises the event only when at least one handler is subscribed.
            if (UpdateSrcSettingEvent != null)
            {
                UpdateSrcSettingEvent(this, new OneParamEventArg<IntSrcEnum>(srcNum));
            }
        }

        internal void FireOtherSettingChange()
        {
            if (UpdateOtherSrcSettingEvent != null)
            {
                // Passes null instead of an EventArgs instance, so handlers must not dereference
                // their second argument.
                UpdateOtherSrcSettingEvent(this, null);
            }

        }
        #endregion
    }
}
