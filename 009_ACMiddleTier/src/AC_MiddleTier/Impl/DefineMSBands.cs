/*
 * Keeps one channel's list of multiple-source bands, its external-module control type, and a pair
 * of leveling-usage modes, and raises an event when edit mode actually changes. The band list is
 * exposed directly, by index and by enumerator. CreateInitialBand resets it to a single band,
 * AddBand appends a copy, and DeleteBand removes the last one. Each band is wrapped in a new
 * MultipleSrcBand. The control type is checked against this channel's external sources and IMD
 * view state, both looked up through the SystemControl singleton by channel number, so the channel
 * must exist there.
 */
using System;
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;
namespace AC_MiddleTier.Impl
{
    class DefineMSBands : AC_MiddleTierPublic.IDefineMSBands
    {
        /// <summary>
        /// Key used to look up this channel in SystemControl.Instance.ChannelCollection for both
        /// the external-source check and the IMD view check.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum;
        #region public members
        /// <summary>
        /// The attribute targets the event's backing delegate, so subscribers are left out when
        /// this object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>> EditModeChangedEvent;
        #endregion
        #region Private
        private System.Collections.Generic.List<AC_MiddleTierPublic.IMultipleSrcBand> bands = new System.Collections.Generic.List<AC_MiddleTierPublic.IMultipleSrcBand>();

        private bool isInEditMode = false;
        private MTEnum.ExtModuleCtrlType extModuleCtrlType = MTEnum.ExtModuleCtrlType.NotExternalModuleCtrlled;
        /// <summary>
        /// Holds the most recently set mode; the getter returns it unchanged.
        /// </summary>
        private MTEnum.ExtModuleCtrlRFVNALevelingUsageMode extModRFVNALevelingUsage;
        /// <summary>
        /// Holds the mode that was in force before the last ExtModRFVNALevelingUsage assignment,
        /// unless it is overwritten through the internal setter.
        /// </summary>
        private MTEnum.ExtModuleCtrlRFVNALevelingUsageMode currExtModRFVNALevelingUsage;
        #endregion
        public DefineMSBands(AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
        }

        private AC_MiddleTierPublic.IExternalSrcChanConfigCollection ChanExtSrc  
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[chanNum].ExternalSrcControl;
            }
        }

        public AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType ExtModuleCtrlType
        {
            get
            {
                // The getter can change state: GeneralExternalModuleCtrlled drops to
                // NotExternalModuleCtrlled as soon as ExtSrc1 or ExtSrc2 reads inactive. The reset
                // stays even if both sources become active again later.
                if (extModuleCtrlType == MTEnum.ExtModuleCtrlType.GeneralExternalModuleCtrlled)
                {
                    if (!ChanExtSrc[MTEnum.ExtSrcEnum.ExtSrc1].IsActive || !ChanExtSrc[MTEnum.ExtSrcEnum.ExtSrc2].IsActive)
                    {
                        extModuleCtrlType = MTEnum.ExtModuleCtrlType.NotExternalModuleCtrlled;
                    }
                }
                return extModuleCtrlType;
            }
            set
            {
                // The restriction applies only when the IMD view object exists and is on for this
                // channel's current application; otherwise any value is stored as given.
                if (SystemControl.Instance.IMDViewObjectCreated && SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.IMDViewIsOn)
                {
                    if (value == MTEnum.ExtModuleCtrlType.GeneralExternalModuleCtrlled ||
                        value == MTEnum.ExtModuleCtrlType.Vdi_Ni_mmW_rxrm)
                    {
                        throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.IllegalArgument, "mmWave [3738] and mmWave [3739] are not valid External Module types in IMDView™", "Not allowed");
                    }
                }
                extModuleCtrlType = value;
            }
        }

        public int NumBands
        {
            get
            {
                // Counts through MSBands, so it follows whatever list was last assigned to that
                // property.
                return MSBands.Count;
            }
        }
        public System.Collections.Generic.List<AC_MiddleTierPublic.IMultipleSrcBand> MSBands
        {
            get { return bands; }
            // Replaces the list reference, so anyone holding the previous list no longer sees
            // later additions or removals.
            set { bands = value; }
        }

        public AC_MiddleTierPublic.IMultipleSrcBand this[int key]
        {
            get
            {
                return MSBands[key];
            }
            set
            {
                MSBands[key] = value;
            }
        }

        public System.Collections.Generic.IEnumerator<AC_MiddleTierPublic.IMultipleSrcBand> GetEnumerator()
        {
            return MSBands.GetEnumerator();
        }

        public void ClearAllBands()
        {
            MSBands.Clear();
        }

        /// <summary>
        /// Leaves exactly one band. A null list is replaced, and an existing list is cleared in
        /// place so the same reference is kept; then a new MultipleSrcBand built from bnd is added.
        /// </summary>
        internal void CreateInitialBand(AC_MiddleTierPublic.IMultipleSrcBand bnd)
        {
            if (null == MSBands)
            {
                MSBands = new System.Collections.Generic.List<AC_MiddleTierPublic.IMultipleSrcBand>();
            }
            else
            {
                MSBands.Clear();
            }
            
            MultipleSrcBand msb = new MultipleSrcBand(bnd);
            MSBands.Add(msb);
        }

        public void DeleteBand()
        {
            // Removes only the last band. On an empty list the index is -1, and RemoveAt throws
            // ArgumentOutOfRangeException.
            MSBands.RemoveAt(NumBands - 1);
        }

        /// <summary>
        /// Appends a new MultipleSrcBand built from band. If that constructor throws, the exception
        /// is rethrown and the finally block adds nothing, so the list stays at countBeforeAdding
        /// entries.
        /// </summary>
        public void AddBand(AC_MiddleTierPublic.IMultipleSrcBand band)
        {
            bool isCreationSucess = true;
            int countBeforeAdding = NumBands;
            MultipleSrcBand msb = null;
            bool isAddSuccess = true;
            try
            {
                msb = new MultipleSrcBand(band);
                
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaeX)
            {
                isCreationSucess = false;
                throw vaeX;
            }
            catch (System.Exception eX)
            {
                isCreationSucess = false;
                throw eX;
            }
            finally
            {
                if (isCreationSucess)
                {
                    this.MSBands.Add(msb);
                    if (!isAddSuccess)
                    {
                        ((MultipleSrcBand)this.MSBands[countBeforeAdding]).SetIsValidWhenAdd(false);
                    }
                }
            }
        }

        public bool IsInEditMode
        {
            get { return isInEditMode; }
            set
            {
                // The event fires only on a real change, so assigning the same value twice raises
                // it once.
                if (isInEditMode != value)
                {
                    isInEditMode = value;
                    if (EditModeChangedEvent != null)
                    {
                        EditModeChangedEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<bool>(isInEditMode));
                    }
                }
            }
        }
        public MTEnum.ExtModuleCtrlRFVNALevelingUsageMode ExtModRFVNALevelingUsage
        {
            get { return extModRFVNALevelingUsage; }
            set
            {
                // Shifts the old value into the current slot before storing the new one. For
                // example, with mode A set and then B assigned, CurrExtModRFVNALevelingUsage
                // becomes A and ExtModRFVNALevelingUsage becomes B.
                currExtModRFVNALevelingUsage = extModRFVNALevelingUsage;
                extModRFVNALevelingUsage = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.ExtModuleCtrlRFVNALevelingUsageMode CurrExtModRFVNALevelingUsage
        {
            get { return currExtModRFVNALevelingUsage; }
            internal set { currExtModRFVNALevelingUsage = value; }
        }
    }
}
