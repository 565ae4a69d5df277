/*
 * Holds one internal source's settings for spectrum analysis: its enable state, whether CW mode is
 * on, and the CW frequency. Each property setter stores the value and then tells the owning
 * collection through FireSrcSettingChange with this source's number. SetToDefault,
 * InitializeFromClone and deserialisation write the fields directly and send no notice. The
 * parent, source number and analysis object are readonly and are set only by the public
 * constructor.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    class SpectrumAnalysisInternalSrcSettings : ISpectrumAnalysisInternalSrcSettings, ISerializable
    {
        protected bool cwMode = false;
        protected double cwFrequency;
        /// <summary>
        /// The deserialisation constructor does not set the readonly fields, so after loading they
        /// hold null or the enum's zero value.
        /// </summary>
        protected readonly ISpectrumAnalysisInternalSrcCollections parentColl;
        protected readonly AC_MiddleTierPublic.MTEnum.IntSrcEnum srcNum;
        protected readonly SpectrumAnalysis spa;

        protected AC_MiddleTierPublic.MTEnum.IntSrcStateEnum internalSrcState
            = AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.IntSrcDisabled;

        #region Constructors

        public SpectrumAnalysisInternalSrcSettings(
            ISpectrumAnalysisInternalSrcCollections parent,
            AC_MiddleTierPublic.MTEnum.IntSrcEnum srcNum,
            ISpectrumAnalysis SA)
        {
            this.parentColl = parent;
            this.srcNum = srcNum;
            // The cast throws InvalidCastException if SA is some other ISpectrumAnalysis
            // implementation.
            this.spa = (SpectrumAnalysis)SA;
            // Defaults are: source disabled, CW off, CWFrequency 70000.0.
            this.SetToDefault();
        }
        #endregion

        #region Serialization
        protected SpectrumAnalysisInternalSrcSettings(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so missing or unknown entries are skipped. A
                // missing CWFrequency leaves 0, not the 70000.0 default, since that field has no
                // initializer.
                SerializationInfoEnumerator sie = info.GetEnumerator();
                while (sie.MoveNext())
                {
                    SerializationEntry se = sie.Current;
                    switch (se.Name)
                    {
                        case "InternalSrcState":
                            internalSrcState = (AC_MiddleTierPublic.MTEnum.IntSrcStateEnum)se.Value;
                            break;
                        case "CWMode":
                            cwMode = (bool)se.Value;
                            break;
                        case "CWFrequency":
                            cwFrequency = (double)se.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so the object keeps whatever fields were
                // read before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumAnalysisInternalSrcSettings", e);
            }
        }

        /// <summary>
        /// This method is virtual, so a derived class can override what is written. A failure is
        /// only logged, which leaves a partial record.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("InternalSrcState", internalSrcState);
                info.AddValue("CWMode", cwMode);
                info.AddValue("CWFrequency", cwFrequency);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SpectrumAnalysisInternalSrcSettings", e);
            }
        }

        #endregion

        #region Initialization

        internal virtual void InitializeFromClone(ISpectrumAnalysisInternalSrcSettings clone)
        {
            try
            {
                // Copies the three values through the clone's public getters, and a null clone
                // resets to defaults instead. No change notice is sent either way.
                if (clone != null)
                {
                    internalSrcState = clone.IntSrcState;
                    cwMode = clone.IsCWModeOn;
                    cwFrequency = clone.CWFrequency;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of SpectrumAnalysisInternalSrcSettings", e);
            }
        }


        internal void SetToDefault()
        {
            try
            {
                internalSrcState = AC_MiddleTierPublic.MTEnum.IntSrcStateEnum.IntSrcDisabled;
                cwMode = false;
                cwFrequency = 70000.0;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SpectrumAnalysisInternalSrcSettings", e);
            }
        }
        #endregion

        #region Update Parent

        /// <summary>
        /// parentColl must be a SpectrumAnalysisInternalSrcCollection. If it is null, for example
        /// after deserialization, no notification is sent.
        /// </summary>
        protected void InformParentOfChange()
        {
            if (parentColl != null)
            {
                ((SpectrumAnalysisInternalSrcCollection)parentColl).FireSrcSettingChange(srcNum);
            }
        }
        #endregion

        #region Properties
        
        public virtual AC_MiddleTierPublic.MTEnum.IntSrcStateEnum IntSrcState
        {
            get
            {
                return internalSrcState;
            }
            // The parent is notified on every set, even when the value is unchanged. For example,
            // setting CWFrequency to its current value still fires FireSrcSettingChange(srcNum)
            // once.
            set
            {
                this.internalSrcState = value;
                InformParentOfChange();
            }
        }


        public virtual bool IsCWModeOn
        {
            get
            {
                return cwMode;
            }
            set
            {
                cwMode = value;
                InformParentOfChange();
            }
        }

        public virtual double CWFrequency
        {
            get
            {
                return cwFrequency;
            }
            set
            {
                cwFrequency = value;
                InformParentOfChange();
            }
        }
        #endregion
    }
}
