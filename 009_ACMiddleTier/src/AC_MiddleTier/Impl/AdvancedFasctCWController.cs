/*
 * Holds two per-channel dictionaries of advanced fast CW setups: a live set and a definition set
 * used for editing. It also keeps the parent digitizer controller, and the IF board queries on
 * this class simply forward to it. DoneEditing reconciles one channel: it pulls three fields from
 * the live setup into the definition copy, then reloads the live setup from that copy. It then
 * pauses the scheduler for FastCW channels and finally refreshes actions and the UI. Both
 * dictionaries start empty, so callers must fill a channel's entries before DoneEditing is used
 * for it.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTier.Impl.Utilities;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class AdvancedFasctCWController : IAdvancedFastCWController
    {
        /// <summary>
        /// Live setups per channel, read through AdvancedFastCWSetups; DoneEditing reloads the
        /// entry for one channel from defineSetups.
        /// </summary>
        IDictionary<ChannelEnum, IAdvancedFastCWSetup> setups;
        /// <summary>
        /// Definition (editing) setups per channel; DoneEditing copies them into the matching live
        /// entries.
        /// </summary>
        IDictionary<ChannelEnum, IAdvancedFastCWSetup> defineSetups;

        /// <summary>
        /// Controller that every IIFDigitizerController member of this class delegates to; it must
        /// be non-null before those members are called.
        /// </summary>
        IIFDigitizerController parent;
        /// <summary>
        /// Any exception while building the dictionaries is logged rather than thrown, so the
        /// object can come back partly initialised.
        /// </summary>
        public AdvancedFasctCWController(IIFDigitizerController digitizerController)
        {
            try
            {
                this.setups = new Dictionary<ChannelEnum, IAdvancedFastCWSetup>();
                this.defineSetups = new Dictionary<ChannelEnum, IAdvancedFastCWSetup>();
                this.parent = digitizerController;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in Constructor of AdvancedFasctCWController.", ex);
            }
        }

        protected AdvancedFasctCWController(SerializationInfo info, StreamingContext context)
        {

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }


        internal void InitializeFromClone(IAdvancedFastCWController clone)
        {

        }

        internal void SetToDefault()
        {

        }

        #region IAdvancedFastCWController Members

        public IDictionary<ChannelEnum, IAdvancedFastCWSetup> AdvancedFastCWSetups
        {
            get
            {
                return this.setups;
            }
            internal set
            {
                this.setups = value;
            }
        }

        public IDictionary<ChannelEnum, IAdvancedFastCWSetup> DefineAdvancedFastCWSetups
        {
            get
            {
                return this.defineSetups;
            }
            internal set
            {
                this.defineSetups = value;
            }
        }

        #endregion

        #region IIFDigitizerController Members

        /// <summary>
        /// Pure pass-through: the board parameters and PRI and capture-duration limits all come
        /// from the parent controller.
        /// </summary>
        public IHardwareIFBoardParameters IFBoardParameters
        {
            get { return this.parent.IFBoardParameters; }
        }

        public double GetMaxPRIAllowedGivenClockFreq(ulong adcFreq)
        {
            return this.parent.GetMaxPRIAllowedGivenClockFreq(adcFreq);
        }

        public double GetMinPRIAllowed(PulseMode mode, ContinuousAcquisitionControlType type)
        {
            return this.parent.GetMinPRIAllowed(mode,  type);
        }

        public double GetMaxCaptureDurationAllowedGivenClockFreq(ulong adcFreq)
        {
            return this.parent.GetMaxCaptureDurationAllowedGivenClockFreq(adcFreq);
        }

        #endregion

        internal void DoneEditing(ChannelEnum ch)
        {
            // The finally block runs whether or not a lookup or cast inside the try fails. It sets
            // the live setup's actions and notifies the channel UI and the current application's
            // marker and limit modes.
            try
            {
                // CW frequency, receiver coupling and active receiver selection flow from the live
                // setup into the definition copy first, so InitializeFromClone below keeps their
                // live values. Example: live CwFreq 1e9 and definition 2e9 leaves both at 1e9.
                if (this.defineSetups[ch].CwFreq != this.setups[ch].CwFreq)
                {
                    ((AbstractIFDigitizerSetup)(this.defineSetups[ch])).SetCWFreq(this.setups[ch].CwFreq);
                }

                if (this.defineSetups[ch].CoupleRcvrInfo != this.setups[ch].CoupleRcvrInfo)
                {
                    this.defineSetups[ch].CoupleRcvrInfo = this.setups[ch].CoupleRcvrInfo;
                }

                if (this.defineSetups[ch].ActiveRcvrSelection != this.setups[ch].ActiveRcvrSelection)
                {
                    this.defineSetups[ch].ActiveRcvrSelection = this.setups[ch].ActiveRcvrSelection;
                }

                ((AdvancedFastCW)this.setups[ch]).InitializeFromClone(this.defineSetups[ch]);
                // Only when the channel's measurement type is FastCW is the PCSchedular paused and
                // the average count reset; other measurement types skip both steps.
                if (SystemControl.Instance.ChannelCollection[ch].ApplicationMeasurementType == ApplicationMeasurementEnum.FastCW)
                {
                    SystemControl.Instance.PCSchedular.Pause();
                    ((AdvancedFastCW)this.AdvancedFastCWSetups[ch]).SetToResetAvgCnt();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                ((AdvancedFastCW)this.AdvancedFastCWSetups[ch]).SetActions();
                ((Channel)SystemControl.Instance.ChannelCollection[ch]).InformUIToUpdateChannelInfo();
                ((ApplicationBase)SystemControl.Instance.ChannelCollection[ch].CurrentApplication).InformMarkerModeChange();
                ((ApplicationBase)SystemControl.Instance.ChannelCollection[ch].CurrentApplication).InformLimitModeChange();
            }
        }
    }
}
