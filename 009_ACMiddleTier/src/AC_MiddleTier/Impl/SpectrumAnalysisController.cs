/*
 * Keeps two per-channel sets of spectrum analysis settings: a define set that edits go into and an
 * apply set that configures the channel. DoneEditing copies the define set into the apply set,
 * configures the channel from it and refreshes the channel's info, marker and limit display.
 * RevertBack copies the apply set back into the define set, discarding edits. Each of these logs
 * exceptions to the event log instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class SpectrumAnalysisController : ISpectrumAnalysisController, ISerializable
    {
        #region Public implementation of ISpectrumAnalysisController
        /// <summary>
        /// Applied settings per channel; both dictionaries start empty and can be replaced through
        /// the internal setters.
        /// </summary>
        private IDictionary<MTEnum.ChannelEnum, ISpectrumAnalysis> applySASetup;
        private IDictionary<MTEnum.ChannelEnum, ISpectrumAnalysis> defineSASetup;

        public IDictionary<MTEnum.ChannelEnum, ISpectrumAnalysis> SpectrumAnalysisSetups
        {
            get { return applySASetup; }
            internal set { applySASetup = value; }
        }

        public IDictionary<MTEnum.ChannelEnum, ISpectrumAnalysis> DefineSpectrumAnalysisSetups
        {
            get { return defineSASetup; }
            internal set { defineSASetup = value; }
        }

        public SpectrumAnalysisController()
        {
            // An allocation failure is logged, and the constructor still returns.
            try
            {
                applySASetup = new Dictionary<MTEnum.ChannelEnum, ISpectrumAnalysis>();
                defineSASetup = new Dictionary<MTEnum.ChannelEnum, ISpectrumAnalysis>();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in Constructor of SpectrumAnalysisController.", ex);
            }
        }
        #endregion

        #region Internal function to manage ISpectrumAnalysisController state

        #region ISerializable
        protected SpectrumAnalysisController(SerializationInfo info, StreamingContext context)
        {

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }
        #endregion

        internal void InitializeFromClone(ISpectrumAnalysisController clone)
        {

        }
        internal void SetToDefault()
        {

        }
        #endregion

        #region Internal function to comit/revert SA Setup and update
        /// <summary>
        /// A channel missing from either dictionary throws KeyNotFoundException, which is logged.
        /// The finally block still refreshes the channel info, marker and limit display.
        /// </summary>
        internal void DoneEditing(MTEnum.ChannelEnum ch)
        {
            try
            {
                (applySASetup[ch] as SpectrumAnalysis).InitializeFromClone(defineSASetup[ch]);
                SetChannelSetting(ch, (SpectrumAnalysis)applySASetup[ch]);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in DoneEditing of SpectrumAnalysisController.", ex);
            }
            finally
            {
                //Update ChannelInfoPanel & marker/limit display
                UpdateChannelInfoAndMarkerAndLimit(ch);
            }
        }
        private void UpdateChannelInfoAndMarkerAndLimit(MTEnum.ChannelEnum ch)
        {
            (SystemControl.Instance.ChannelCollection[ch] as Channel).InformUIToUpdateChannelInfo();
            (SystemControl.Instance.ChannelCollection[ch].CurrentApplication as ApplicationBase).InformMarkerModeChange();
            (SystemControl.Instance.ChannelCollection[ch].CurrentApplication as ApplicationBase).InformLimitModeChange();
        }
        internal void SetChannelSetting(MTEnum.ChannelEnum ch, SpectrumAnalysis appliedSA)
        {
            // InSettingChannelSettings guards against re-entry. If configuring leads back here for
            // the same setup while the flag is set, the nested call returns at once.
            if (appliedSA != null)
            {
                if (appliedSA.InSettingChannelSettings == true)
                    return;
                else
                    appliedSA.InSettingChannelSettings = true;
            }

            try
            {
                // The steps run in this fixed order. An exception stops the remaining steps and is
                // logged, and the finally block still clears the re-entry flag.
                appliedSA.ConfigureInternalSourceAndModularBBSetup();
                appliedSA.ConfigureAdvancedAndOtherSetup();
                appliedSA.ConfigureFrequencyControl();
                appliedSA.ConfigureRBWSetup();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetChannelSetting of SpectrumAnalysisController.", ex);
            }
            finally
            {
                if (appliedSA != null)
                    appliedSA.InSettingChannelSettings = false;
            }
        }
        internal void RevertBack(MTEnum.ChannelEnum ch)
        {
            try
            {
                // The PC sweep scheduler is paused first when any display channel needs it, then
                // the define set is overwritten with the applied one.
                if (SystemControl.Instance.AnyDisplayChannelNeedPCSweepController() == true)
                    SystemControl.Instance.PCSchedular.Pause();

                (DefineSpectrumAnalysisSetups[ch] as SpectrumAnalysis).InitializeFromClone(applySASetup[ch]);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RevertBack of SpectrumAnalysisController.", ex);
            }
        }
        #endregion
    }
}
