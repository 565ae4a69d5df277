/*
 * Holds the shared state of an IMD view's setup: a typed list of per-tone setups, a tone number, a
 * link to the owning IMDView, and the tone whose power was last set by a remote user. A subclass
 * fills the tone list through CreateTones, which the constructor calls, and supplies its own
 * default and clone initialisation. Serialization restores only the tone list.
 * InformParentOfDeltaChange passes setting changes up to the parent view when one is set.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal abstract class IMDViewSetup<T, R> : IIMDViewSetup<T>, IIMDMode, System.Runtime.Serialization.ISerializable
    {
        #region Internal Member 
        protected AC_MiddleTierPublic.MTEnum.ToneEnum toneNum;
        #endregion //Internal Member 
       
        #region internal Member function
        /// <summary>
        /// When a new camera is created need to create repsecitive tones 
        /// </summary>
        public abstract void CreateTones();
        internal abstract void SetToDefault(); 
        /// <summary>
        /// Called when cloning 
        /// </summary>
        /// <param name="clone"></param>
        internal abstract void InitializeFromClone(R clone);
        #endregion //Internal Member function
        public AC_MiddleTierPublic.MTEnum.ToneEnum ToneNum
        {
            get { return toneNum; }
            internal set { toneNum = value; }
        }

        IMDView parent;
        public IMDView Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// SweptFrequencyTone records its tone number here when a power is set over GPIB remote
        /// outside configure-and-validate; it starts as TONE1.
        /// </summary>
        internal AC_MiddleTierPublic.MTEnum.ToneEnum LastUserConfiguredTonePower
        {
            get;
            set;
        }

        public IMDViewSetup(IMDView parent = null)
        {
            this.parent = parent;
            LastUserConfiguredTonePower = AC_MiddleTierPublic.MTEnum.ToneEnum.TONE1; 
            // The list is created before CreateTones so an override can add to it. CreateTones
            // runs inside this base constructor, before any derived constructor body, so it must
            // not rely on state that body sets.
            toneSetup = new List<T>();
            CreateTones();

        }

        protected IList<T> toneSetup;
        public IList<T> ToneSetup
        {
            get
            {
                return toneSetup;
            }
           
        }


        #region ISpectrumViewSetup 

        public MTEnum.IMDStatus ConfigureAndValidateSetup()
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.UNINITIALIZED;            
            return retVal;

        }
        #endregion

        #region Serialization
        /// <summary>
        /// Restores only the ToneSetup entry and ignores other names. If that entry is absent,
        /// toneSetup stays null, parent stays null and CreateTones is not called. A cast or read
        /// failure is logged, which can leave the object partly restored.
        /// </summary>
        protected IMDViewSetup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)            
        {
            try
            {
                System.Runtime.Serialization.SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    System.Runtime.Serialization.SerializationEntry entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "ToneSetup":
                            this.toneSetup = (IList<T>)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumViewSetup", e);
            }
        }

        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)           
        {
            
        }
        #endregion
        #region when setting gets changed 
        public void InformParentOfDeltaChange()
        {
            if (parent != null)
            {
                parent.PerformedChangedInDeltaAction();
            }
        }
        #endregion
    }
}
