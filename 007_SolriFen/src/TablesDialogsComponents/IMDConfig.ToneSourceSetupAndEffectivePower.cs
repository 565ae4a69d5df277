/*
 * Builds the tone-source choices for the IMD setup dialog, loads the dialog from the active
 * channel's applied setup, and shows each tone's effective port power. updateLocalVariables is the
 * load path: it seeds selectedSources from the applied view, calls InitializeSources to rebuild
 * toneSourceList and rebind both tone selectors, then fills the frequency, IFBW, attenuator and
 * response controls and calls updateEffectivePower. The source labels depend on hardware options,
 * the ModBB application state and whether the entered frequency lies above
 * SystemControl.CondorSrcSwitchedFreq, so a frequency change can rename entries. The isLoad flag
 * is set only for the span of that load, and selectedSources is shared with the source-building
 * methods.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrireZo;
using Microsoft.Win32;
using System.Drawing;

using SolriFen.TablesDialogsComponents.Dialogs;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

using static AC_MiddleTierPublic.MTEnum;
using System.Drawing.Imaging;
using SolriFen.Utilities;



#endregion

namespace SolriFen.TablesDialogsComponents

{
    public partial class IMDConfig : BaseDialogControl
    {
        /// <summary>
        /// Reports whether the frequencies entered for the current mode lie strictly above
        /// SystemControl.CondorSrcSwitchedFreq. SweepFreq returns true if either the start or the
        /// stop frequency is above it, SpectrumView checks only the center frequency, and every
        /// other mode returns false. Each value is converted to base units and then cast to long,
        /// which drops any fractional hertz before the comparison.
        /// </summary>
        private bool IsFrequencyAboveCondorSwitchBreakPoint()
        {
            long freqInHz = 0;

            bool aboveSwitchFrequency = false;

            switch (CurrentMode)
            {
                case IMDSweepModeEnum.SweepFreq:
                    {
                        // The start result is kept in its own local because freqInHz is reused for
                        // the stop frequency on the next line.
                        freqInHz = (long)UnitConversion.ConvertToMKSUnit((double)sweptFreqCenterFreqStartTextBox.DecimalVal, sweptFreqCenterFreqStartTextBox.TerminatorType, sweptFreqCenterFreqStartTextBox.TerminatorPrefix);
                        var isFreqStartBeyondSwitchedFrequency = freqInHz > SystemControl.CondorSrcSwitchedFreq;
                        freqInHz = (long)UnitConversion.ConvertToMKSUnit((double)sweptFreqCenterFreqStopTextBox.DecimalVal, sweptFreqCenterFreqStopTextBox.TerminatorType, sweptFreqCenterFreqStopTextBox.TerminatorPrefix);
                        var isFreqEndBeyondSwitchedFrequency = freqInHz > SystemControl.CondorSrcSwitchedFreq;
                        if (isFreqStartBeyondSwitchedFrequency)
                            aboveSwitchFrequency = true;
                        else if (isFreqEndBeyondSwitchedFrequency)
                            aboveSwitchFrequency = true;
                        break;
                    }
                case IMDSweepModeEnum.SpectrumView:
                    {
                        freqInHz = (long)UnitConversion.ConvertToMKSUnit((double)SVCenterFreqTextBox.DecimalVal, SVCenterFreqTextBox.TerminatorType, SVCenterFreqTextBox.TerminatorPrefix);
                        if (freqInHz > SystemControl.CondorSrcSwitchedFreq)
                        {
                            aboveSwitchFrequency = true;
                        }

                        break;
                    }
            }
            return aboveSwitchFrequency;
        }

        /// <summary>
        /// Returns true only when both dictionaries hold the same set of key/value pairs. Sorting
        /// by key first makes insertion order irrelevant. For example, {"A":SrcPort1,"B":Src2}
        /// equals {"B":Src2,"A":SrcPort1}, but renaming "A" to "C" while keeping the same value
        /// makes them unequal. Neither argument may be null.
        /// </summary>
        internal bool Compare(Dictionary<string, AC_MiddleTierPublic.MTEnum.IMDToneSource> dic1, Dictionary<string, AC_MiddleTierPublic.MTEnum.IMDToneSource> dic2)
        {
            return dic1.OrderBy(x => x.Key).SequenceEqual(dic2.OrderBy(x => x.Key));
        }


        //--------  Methods for SG-C sources  --------//

        internal bool InitializeSourcesForCondor()
        {
            // Despite its name, this flag ends up true only when the rebuilt list differs from the
            // previous one, and the caller rebinds the selectors only in that case.
            bool areToneSrcListEqual = false;

            var clonedDic = new Dictionary<string, AC_MiddleTierPublic.MTEnum.IMDToneSource>();

            // Both current selections go through the external-source name update before the list
            // is rebuilt. selectedSources must already be filled, as updateLocalVariables does
            // before it calls InitializeSources.
            selectedSources[0] = UpdateToneNameForExternalSourcesIfNeeded(selectedSources[0]);
            selectedSources[1] = UpdateToneNameForExternalSourcesIfNeeded(selectedSources[1]);

            // Copies the old entries before the Clear below so the rebuilt list can be compared
            // with what the selectors were last bound to.
            foreach (var keyValut in toneSourceList)
            {
                clonedDic.Add(keyValut.Key, keyValut.Value);
            }

            // The list is rebuilt from scratch. Dictionary.Add throws on a repeated key, so every
            // label added on one path must be distinct.
            toneSourceList.Clear();

            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    // With the external-ports test set, four fixed entries are added and the
                    // frequency breakpoint is not consulted.
                    HandleFourPortCase();
                }
                else
                {
                    // Only the label changes with frequency here, since both entries map to
                    // SrcPort1. Crossing the breakpoint therefore renames the key, Compare reports
                    // a difference, and the selectors get rebound.
                    if (IsFrequencyAboveCondorSwitchBreakPoint())
                        toneSourceList.Add("Src 1->Aux Mod", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1);
                    else
                        toneSourceList.Add("Src 1->Mod 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1);


                    if (SystemControl.Configuration.OptionsAvailable.RFCombiner_032)
                        toneSourceList.Add("Src 2->Mod 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2);

                    toneSourceList.Add("Src 2->Mod 2", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2Port2);
                }
            }
            else
            {
                HandleSingleSourceCaseForCondor();
            }

            // Adds four or eight external entries after the internal ones, so the bound list
            // always holds at least six entries.
            AddExternalSources();

            if (!Compare(toneSourceList, clonedDic))
            {
                areToneSrcListEqual = true;
            }

            return areToneSrcListEqual;

        }

        /// <summary>
        /// Adds the internal-source entries for ModBB when the second-source option is absent: two
        /// routes, or four when the external-ports test set is on.
        /// </summary>
        private void HandleSingleSourceCaseForCondor()
        {
            toneSourceList.Add("Int Src->Mod 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1);
            toneSourceList.Add("Int Src->Mod 2", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort2);

            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                toneSourceList.Add("Int Src->Mod 3", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort3);
                toneSourceList.Add("Int Src->Mod 4", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort4);
            }
        }

        /// <summary>
        /// Adds the four routes for a two-source setup with the external-ports test set: source 1
        /// feeds SrcPort1 and SrcPort2, and source 2 feeds Src2Port3 and Src2Port4.
        /// </summary>
        private void HandleFourPortCase()
        {
            toneSourceList.Add("Src 1->Mod 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1);
            toneSourceList.Add("Src 1->Mod 2", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort2);
            toneSourceList.Add("Src 2->Mod 3", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2Port3);
            toneSourceList.Add("Src 2->Mod 4", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2Port4);
     
        }
        //--------  Methods for SG-C sources  --------//


        internal bool InitializeSourcesForNonCondor()
        {
            bool areToneSrcListEqual = false;
            var clonedDic = new Dictionary<string, AC_MiddleTierPublic.MTEnum.IMDToneSource>();

            selectedSources[0] = UpdateToneNameForExternalSourcesIfNeeded(selectedSources[0]);
            selectedSources[1] = UpdateToneNameForExternalSourcesIfNeeded(selectedSources[1]);

            foreach (var keyValue in toneSourceList)
            {
                clonedDic.Add(keyValue.Key, keyValue.Value);
            }

            toneSourceList.Clear();

            // Entry counts before the external sources are added: second source with test set
            // gives 4, second source without test set gives 2 or 3 depending on RFCombiner_032,
            // and a single source gives 2 or 4.
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                toneSourceList.Add("Src 1->Port 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1);

                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    toneSourceList.Add("Src 1->Port 2", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort2);
                    toneSourceList.Add("Src 2->Port 3", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2Port3);
                    toneSourceList.Add("Src 2->Port 4", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2Port4);
                }
                else
                {
                    if (SystemControl.Configuration.OptionsAvailable.RFCombiner_032)
                    {
                        toneSourceList.Add("Src 2->Port 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2);
                    }

                    toneSourceList.Add("Src 2->Port 2", AC_MiddleTierPublic.MTEnum.IMDToneSource.Src2Port2);
                }
            }
            else
            {
                toneSourceList.Add("Int Src->Port 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1);
                toneSourceList.Add("Int Src->Port 2", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort2);

                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    toneSourceList.Add("Int Src->Port 3", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort3);
                    toneSourceList.Add("Int Src->Port 4", AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort4);
                }
            }

            AddExternalSources();

            if (!Compare(toneSourceList, clonedDic))
            {
                areToneSrcListEqual = true;
            }

            return areToneSrcListEqual;
        }

        /// <summary>
        /// Adds the external-source entries. The auxiliary-modulator labels are used only when the
        /// application is in ModBB and the entered frequency is above the breakpoint: eight
        /// port-specific entries with the test set, four otherwise. In every other case four plain
        /// labels are added that map to the same ExtSrc1 to ExtSrc4 values as the four-entry
        /// auxiliary set.
        /// </summary>
        private void AddExternalSources()
        {
            if (CurrentApp.IsInModBB && IsFrequencyAboveCondorSwitchBreakPoint())
            {
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    toneSourceList.Add("ExtSrc1->AuxMod1", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc1Port1);
                    toneSourceList.Add("ExtSrc1->AuxMod2", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc1Port2);
                    toneSourceList.Add("ExtSrc2->AuxMod1", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc2Port1);
                    toneSourceList.Add("ExtSrc2->AuxMod2", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc2Port2);
                    toneSourceList.Add("ExtSrc3->AuxMod1", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc3Port1);
                    toneSourceList.Add("ExtSrc3->AuxMod2", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc3Port2);
                    toneSourceList.Add("ExtSrc4->AuxMod1", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc4Port1);
                    toneSourceList.Add("ExtSrc4->AuxMod2", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc4Port2);
                }
                else
                {
                    toneSourceList.Add("Ext Src 1->Aux Mod", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc1);
                    toneSourceList.Add("Ext Src 2->Aux Mod", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc2);
                    toneSourceList.Add("Ext Src 3->Aux Mod", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc3);
                    toneSourceList.Add("Ext Src 4->Aux Mod", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc4);
                }
            }
            else
            {
                toneSourceList.Add("Ext Source 1", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc1);
                toneSourceList.Add("Ext Source 2", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc2);
                toneSourceList.Add("Ext Source 3", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc3);
                toneSourceList.Add("Ext Source 4", AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc4);
            }
        }

        /// <summary>
        /// Rebuilds the tone-source list for the current application state and rebinds both
        /// selectors only when the list changed. It returns immediately when IsFrequencyBoxUpdated
        /// is false, which leaves the current bindings untouched.
        /// </summary>
        private void InitializeSources()
        {
            bool areToneSrcListEqual = false;

            if (!IsFrequencyBoxUpdated())
                return;

            if (CurrentApp.IsInModBB)
            {
                //---  It is condor with new sources --//

                areToneSrcListEqual = InitializeSourcesForCondor();
            }
            else if (!CurrentApp.IsInModBB)
            {
                areToneSrcListEqual = InitializeSourcesForNonCondor();

            }


            // A new BindingSource is created for each selector over the same dictionary. Each
            // combo box therefore keeps its own position and selection while both show identical
            // entries.
            if (areToneSrcListEqual)
            {

                //Updating Tone2 Source Drop Down
                BindingSource bs2 = new BindingSource();
                bs2.DataSource = toneSourceList;
                tone2SourceSel.DataSource = bs2;

                //Updating Tone1 Source Drop Down
                BindingSource bs1 = new BindingSource();
                bs1.DataSource = toneSourceList;
                tone1SourceSel.DataSource = bs1;

                // During a dialog load, the stored tone sources are reapplied after the rebinding,
                // because changing DataSource can move the selection.
                if (isLoad)
                {
                    ValidateAvailabilityandSetToneSrc(applyIMDView.Tone1Source, applyIMDView.Tone2Source);
                }


                CheckTonesAtten();

                CheckPowerTextboxVisibility();
            }
        }

        /// <summary>
        /// Runs the tone 1 attenuation check and then the tone 2 check.
        /// </summary>
        private void CheckTonesAtten()
        {
            CheckTone1SrcAtten();
            CheckTone2SrcAtten();
        }

        /// <summary>
        /// Fills toneSrcExtSrcMap so that each of the twelve external tone-source values, whether
        /// plain or port-specific, resolves to one of the four ExtSrcEnum sources. For example,
        /// ExtSrc2, ExtSrc2Port1 and ExtSrc2Port2 all map to ExternalSource2.
        /// </summary>
        private void SetToneSrcExtSrcMapping()
        {
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc1, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource1);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc1Port1, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource1);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc1Port2, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource1);

            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc2, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource2);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc2Port1, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource2);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc2Port2, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource2);

            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc3, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource3);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc3Port1, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource3);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc3Port2, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource3);

            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc4, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource4);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc4Port1, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource4);
            toneSrcExtSrcMap.Add(AC_MiddleTierPublic.MTEnum.IMDToneSource.ExtSrc4Port2, AC_MiddleTierPublic.MTEnum.ExtSrcEnum.ExternalSource4);

        }

        /// <summary>
        /// Attaches the handlers when subscribe is true and detaches them when it is false. Calls
        /// should be paired, because subscribing twice adds each handler twice. Removing through a
        /// new delegate instance works because delegates compare equal when they share the same
        /// target and method.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                textboxNumericSender.NumericValueChanged += new EventHandler(textboxNumericSender_NumericValueChanged);

                SystemControl.IMDViewController.IMDWarningMessageEvevnt += new EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>(imdView_IMDWarningMessageEvevnt);
            }
            else
            {
                textboxNumericSender.NumericValueChanged -= new EventHandler(textboxNumericSender_NumericValueChanged);
                SystemControl.IMDViewController.IMDWarningMessageEvevnt -= new EventHandler<TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum>>(imdView_IMDWarningMessageEvevnt);
            }
        }


        /// <summary>
        /// Shows a modal warning owned by this dialog, with the text looked up from the warning
        /// type in Arg1. The channel in Arg2 is not used.
        /// </summary>
        private void imdView_IMDWarningMessageEvevnt(object sender, TwoParamEventArgs<IMDDisplayWarningMessageType, ChannelEnum> e)
        {
            string descriptionString = "";

            descriptionString = HelperClass.GetIMDSetupConflictWarningMessage(e.Arg1);

            MessageBox.Show(this, descriptionString, "Setup Conflict Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Picks the animation resource for CurrentMode. SpectrumTimeSampling and any unlisted mode
        /// fall back to the swept center-frequency animation.
        /// </summary>
        private Image GetAnimationForCurrentMode()
        {
            Image returnImg = Properties.Resources.swept_fc_animation;

            switch (CurrentMode)
            {
                case IMDSweepModeEnum.SpectrumView:
                    returnImg = Properties.Resources.SpectrumView_Animation;
                    break;

                case IMDSweepModeEnum.SweepDelta:
                    returnImg = Properties.Resources.swept_delta_animation;
                    break;

                case IMDSweepModeEnum.SweepFreq:
                    returnImg = Properties.Resources.swept_fc_animation;
                    break;

                case IMDSweepModeEnum.SweepPower:
                    returnImg = Properties.Resources.swept_power_animation;
                    break;
                case IMDSweepModeEnum.SpectrumTimeSampling:
                    break;
                default:
                    returnImg = Properties.Resources.swept_fc_animation;
                    break;

            }

            return returnImg;

        }

        /// <summary>
        /// Matches GetAnimationForCurrentMode except for SweepFreq, which returns the still image
        /// instead of the animation.
        /// </summary>
        private Image GetImageForCurrentMode()
        {
            Image returnImg = Properties.Resources.swept_fc_animation;

            switch (CurrentMode)
            {
                case IMDSweepModeEnum.SpectrumView:
                    returnImg = Properties.Resources.SpectrumView_Animation;
                    break;

                case IMDSweepModeEnum.SweepDelta:
                    returnImg = Properties.Resources.swept_delta_animation;
                    break;

                case IMDSweepModeEnum.SweepFreq:
                    returnImg = Properties.Resources.swept_fc_image;
                    break;

                case IMDSweepModeEnum.SweepPower:
                    returnImg = Properties.Resources.swept_power_animation;
                    break;
                case IMDSweepModeEnum.SpectrumTimeSampling:
                    break;
                default:
                    returnImg = Properties.Resources.swept_fc_animation;
                    break;

            }

            return returnImg;

        }

        /// <summary>
        /// Loads the dialog from the active channel, with isLoad held true until the end so
        /// InitializeSources reapplies the stored sources. Order matters here: selectedSources is
        /// set before InitializeSources reads it, and the tone selectors are bound before
        /// updateEffectivePower reads their SelectedValue.
        /// </summary>
        private void updateLocalVariables(object sender, EventArgs e)
        {
            isLoad = true;

            CurrentApp = Channels.ActiveChannel.CurrentApplication;

            defineIMDView = SystemControl.IMDViewController.DefineIMDViewSetups[Channels.ActiveChannelNumber];
            applyIMDView = SystemControl.IMDViewController.IMDViewSetups[Channels.ActiveChannelNumber];

            // These cache the reference attenuator settings of ports 1 and 2, the same values
            // shown later in the spectrum-view source attenuation boxes.
            src1Atten = (decimal)SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(NonExtTestSetPortNumberEnum.Port1).RefAttenuator;
            src2Atten = (decimal)SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(NonExtTestSetPortNumberEnum.Port2).RefAttenuator;

            // The trace-selection dialog is fetched from DialogCollections only the first time,
            // then reused on later loads.
            if (traceConfig == null)
            {
                traceConfig = (IMDTraceSelectDlg)DialogCollections["IMDTraceSelectDlg"];
            }

            selectedSources[0] = applyIMDView.Tone1Source;
            selectedSources[1] = applyIMDView.Tone2Source;

            // Without the second-source option, any stored tone in the Src2 to Src2Port4 range is
            // replaced. This relies on the enum order grouping those values together, and the
            // SrcPort1 to SrcPort4 values as well.
            if (!SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                // If the other tone uses an internal port, this tone is moved to the first
                // external source: ExtSrc1Port1 in condor mode, ExtSrc1 otherwise. Otherwise it
                // falls back to SrcPort1.
                if (selectedSources[0] >= IMDToneSource.Src2 && selectedSources[0] <= IMDToneSource.Src2Port4)
                {
                    if (selectedSources[1] >= IMDToneSource.SrcPort1 && selectedSources[1] <= IMDToneSource.SrcPort4)
                    {
                        if (IsInCondorMode())
                            selectedSources[0] = IMDToneSource.ExtSrc1Port1;
                        else
                            selectedSources[0] = IMDToneSource.ExtSrc1;
                    }
                    else
                        selectedSources[0] = IMDToneSource.SrcPort1;
                }
                // Tone 2 is checked against tone 1 as already rewritten above, so the order of
                // these two blocks affects the result.
                if (selectedSources[1] >= IMDToneSource.Src2 && selectedSources[1] <= IMDToneSource.Src2Port4)
                {
                    if (selectedSources[0] >= IMDToneSource.SrcPort1 && selectedSources[0] <= IMDToneSource.SrcPort4)
                    {
                        if (IsInCondorMode())
                            selectedSources[1] = IMDToneSource.ExtSrc1Port1;
                        else
                            selectedSources[1] = IMDToneSource.ExtSrc1;
                    }
                    else
                        selectedSources[1] = IMDToneSource.SrcPort1;
                }
            }

            InitializeSources();

            SetDlgTitle();

            // Full local initialization runs only on the first load. Later loads only recheck the
            // tone attenuations.
            if (needInitialization)
            {

                InitializeLocalVariables();

                needInitialization = false;
            }
            else
            {
                CheckTonesAtten();
            }

            CurrentMode = applyIMDView.SweepMode;


            // The last configured mode is always set to something other than CurrentMode, so the
            // stored value never matches on entry to ReconfigureSweepTypeSelection.
            if (CurrentMode == IMDSweepModeEnum.SpectrumView)
                lastSweepTypeListModeConfigureFor = IMDSweepModeEnum.SweepFreq;
            else
                lastSweepTypeListModeConfigureFor = IMDSweepModeEnum.SpectrumView;

            ReconfigureSweepTypeSelection();

            CurrentSweepType = applyIMDView.SweepType;

            RefreshExtSrcs();
            CheckExtSrcAvailabilityandSetErrorMsgforSingleSrc();

            //MAP ExtSRC to tone Source selected if Src Type has Ext options



            ValidateAvailabilityandSetToneSrc(applyIMDView.Tone1Source, applyIMDView.Tone2Source);

            // configure spectrum view setups
            Terminator.TerminatorPrefix prefix = default(Terminator.TerminatorPrefix);

            // The conversion picks the unit prefix through the out parameter, and the prefix must
            // be assigned alongside the value for the box to show the right magnitude. The same
            // prefix variable is reused for the product IFBW.
            IFBWToneTextBox.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces((Decimal)applyIMDView.MainToneIFBW, IFBWToneTextBox.TerminatorType, out prefix);
            IFBWToneTextBox.TerminatorPrefix = prefix;

            IFBWProductTextBox.DecimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces((Decimal)applyIMDView.ProductIFBW, IFBWProductTextBox.TerminatorType, out prefix);
            IFBWProductTextBox.TerminatorPrefix = prefix;


            gainRangingAutoRadio.Checked = applyIMDView.GainRangingSettings.AutoGainRangingEnabled;

            gainRangingStateSel.SelectedValue = applyIMDView.GainRangingSettings.ManualGainRangingValue;

            rcvrPortSel.SelectedValue = applyIMDView.ResponseSetups[TraceEnum.TraceA].PortSelection;

            port1RcvrAttenTextBox.DecimalVal = (decimal)SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(NonExtTestSetPortNumberEnum.Port1).TestAttenuator;

            port2RcvrAttenTextBox.DecimalVal = (decimal)SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(NonExtTestSetPortNumberEnum.Port2).TestAttenuator;

            tone1SVSrcAttenTextBox.DecimalVal = (decimal)SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(NonExtTestSetPortNumberEnum.Port1).RefAttenuator;

            tone2SVSrcAttenTextBox.DecimalVal = (decimal)SystemControl.SystemPortCollection.GetActualAttenuationWithNonExtTestSetPort(NonExtTestSetPortNumberEnum.Port2).RefAttenuator;

            chboxReduceSpurs.Checked = applyIMDView.EnableSpurReduction;

            coupleIntSrcPowerCheckbox.Checked = applyIMDView.CoupleInternalSrcPower;

            // A failure while filling the spectrum-view, swept-frequency or response sections is
            // logged and loading continues. The effective power and visibility are still updated
            // afterwards.
            try
            {

                GetSpectrumViewFromMiddleTier();


                // configure swept freq response setup section
                GetSweptFreqFromMiddleTier();


                // configure responses table section
                if (applyIMDView.SweepMode == IMDSweepModeEnum.SweepFreq)
                {
                    // The responses table is loaded from the middle tier only in swept-frequency
                    // mode.
                    GetResponsesFromMiddleTier(applyIMDView);
                }


                InitializeGridView();
            }
            catch (Exception se)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", se);
            }

            updateEffectivePower();




            TextBoxNumberSamples.Text = System.Convert.ToString(applyIMDView.GUISmallDeltaSampleSize);
            TextBoxFs.Text = System.Convert.ToString(applyIMDView.EstimatedSamplingFrequency);


            //-------Set visibility w.r.t. different module Codes-----//

            // Set visibility and enabling disabling of different controls on UI as
            // SA hardware support is available or not             


            SetVisibility();


            // When the dialog was opened from the response menu in swept-frequency mode, the
            // response configuration and Done actions run immediately. The flag is then cleared so
            // this happens only once.
            if (CalledFromResponseMenu && CurrentMode == IMDSweepModeEnum.SweepFreq)
            {
                responseConfigButton_Click(sender, e);

                doneButton_Click(sender, e);

                CalledFromResponseMenu = false;
            }


            try
            {
                // The select-all checkboxes are added as child controls of the grid. The
                // include-all box state is adjusted only in swept-frequency mode.
                responseGridView.Controls.Add(CheckBoxAllIncluded);
                responseGridView.Controls.Add(CheckBoxAllToBeDeleted);

                if (applyIMDView.SweepMode == IMDSweepModeEnum.SweepFreq)
                {
                    AdjustCheckBoxIncludeAll();
                }

                GetCandidateResponseToAddAndUpdateButton();
            }
            catch (Exception se)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", se);
            }



            // isLoad is cleared last, so a source rebuild triggered after loading does not reapply
            // the stored view sources.
            handleImageItems("tone1SourceSel");
            handleImageItems("tone2SourceSel");
            isLoad = false;

        }

        /// <summary>
        /// Decides whether a tone uses the condor power value. This requires the ModBB application
        /// and a start frequency strictly above the switch frequency. Even then SrcPort1 is
        /// excluded when the second-source option is present without the external-ports test set.
        /// For example, ExtSrc1 above the breakpoint in ModBB returns true, while SrcPort1 under
        /// those option settings returns false.
        /// </summary>
        private bool UseCondorPower(AC_MiddleTierPublic.MTEnum.IMDToneSource src, float startFreq)
        {
            bool useCondorPower = false;
            if (CurrentApp.IsInModBB && startFreq > SystemControl.CondorSrcSwitchedFreq)
            {
                useCondorPower = true;

                if (src == AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1 && !SystemControl.Configuration.IsExternalPortsTestSetOn && SystemControl.Configuration.OptionsAvailable.SecondSource_031)
                {
                    useCondorPower = false;
                }
            }

            return useCondorPower;
        }

        /// <summary>
        /// Computes each tone's effective port power from its power value, source attenuation,
        /// sweep type and channel, then writes it as a "dBm" string. Both selectors must have a
        /// selected value, because the unboxing casts need non-null values.
        /// </summary>
        private void updateEffectivePower()
        {
            float tone1EffectiveVal = 0.0f;
            float tone2EffectiveVal = 0.0f;
            float tone1PowerVal = 0.0f;
            float tone2PowerVal = 0.0f;
            int tone1AttVal = 0;
            int tone2AttVal = 0;
            float startFreq = 0;
            AC_MiddleTierPublic.MTEnum.IMDToneSource tone1Src = (AC_MiddleTierPublic.MTEnum.IMDToneSource)tone1SourceSel.SelectedValue;
            AC_MiddleTierPublic.MTEnum.IMDToneSource tone2Src = (AC_MiddleTierPublic.MTEnum.IMDToneSource)tone2SourceSel.SelectedValue;

            bool useCondorTone1Power = false;

            bool useCondorTone2Power = false;



            // Only SpectrumView and SweepFreq fill in the power and attenuation values. Any other
            // mode passes zero power and zero attenuation.
            switch (CurrentMode)
            {
                case IMDSweepModeEnum.SpectrumView:
                    startFreq = (float)UnitConversion.ConvertToMKSUnitRtnDec(SVCenterFreqTextBox.TerminatorPrefix, SVCenterFreqTextBox.DecimalVal, SVCenterFreqTextBox.TerminatorType); ;
                    useCondorTone1Power = UseCondorPower(tone1Src, startFreq);
                    useCondorTone2Power = UseCondorPower(tone2Src, startFreq);

                    if (useCondorTone1Power)
                    {
                        tone1PowerVal = (float)tone1SVPower54GTextBox.DecimalVal;
                    }
                    else
                    {
                        tone1PowerVal = (float)tone1SVPowerTextBox.DecimalVal;
                    }
                    if (useCondorTone2Power)
                    {
                        tone2PowerVal = (float)tone2SVPower54GTextBox.DecimalVal;
                    }
                    else
                    {
                        tone2PowerVal = (float)tone2SVPowerTextBox.DecimalVal;
                    }

                    tone1AttVal = (int)tone1SVSrcAttenTextBox.DecimalVal;
                    tone2AttVal = (int)tone2SVSrcAttenTextBox.DecimalVal;
                    break;
                case IMDSweepModeEnum.SweepFreq:
                    // Swept-frequency mode decides condor power from the start frequency alone,
                    // unlike the source-list breakpoint check, which also considers the stop
                    // frequency.
                    startFreq = (float)UnitConversion.ConvertToMKSUnitRtnDec(sweptFreqCenterFreqStartTextBox.TerminatorPrefix, sweptFreqCenterFreqStartTextBox.DecimalVal, sweptFreqCenterFreqStartTextBox.TerminatorType); ;
                    useCondorTone1Power = UseCondorPower(tone1Src, startFreq);
                    useCondorTone2Power = UseCondorPower(tone2Src, startFreq);

                    if (useCondorTone1Power)
                    {
                        tone1PowerVal = (float)tone1SweptFreqPower54GTextBox.DecimalVal;
                    }
                    else
                    {
                        tone1PowerVal = (float)tone1SweptFreqPowerTextBox.DecimalVal;
                    }
                    if (useCondorTone2Power)
                    {
                        tone2PowerVal = (float)tone2SweptFreqPower54GTextBox.DecimalVal;
                    }
                    else
                    {
                        tone2PowerVal = (float)tone2SweptFreqPowerTextBox.DecimalVal;
                    }


                    tone1AttVal = (int)tone1SrcAttenTextBox.DecimalVal;
                    tone2AttVal = (int)tone2SrcAttenTextBox.DecimalVal;
                    break;
            }

            // In condor mode both tones use condor power regardless of the frequency checks above.
            // Only one attenuation is cleared: tone 1's when it is SrcPort1, otherwise tone 2's
            // when that one is SrcPort1.
            if (IsInCondorMode())
            {
                useCondorTone1Power = true;
                useCondorTone2Power = true;

                if ((AC_MiddleTierPublic.MTEnum.IMDToneSource)tone1SourceSel.SelectedValue == AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1)
                {
                    tone1AttVal = 0;
                }
                else if ((AC_MiddleTierPublic.MTEnum.IMDToneSource)tone2SourceSel.SelectedValue == AC_MiddleTierPublic.MTEnum.IMDToneSource.SrcPort1)
                {
                    tone2AttVal = 0;
                }
            }

            tone1EffectiveVal = SystemControl.IMDViewController.GetEffectivePortPower((AC_MiddleTierPublic.MTEnum.IMDToneSource)tone1SourceSel.SelectedValue, tone1PowerVal, tone1AttVal, CurrentSweepType, Channels.ActiveChannel.ChannelNumber, useCondorTone1Power);
            tone2EffectiveVal = SystemControl.IMDViewController.GetEffectivePortPower((AC_MiddleTierPublic.MTEnum.IMDToneSource)tone2SourceSel.SelectedValue, tone2PowerVal, tone2AttVal, CurrentSweepType, Channels.ActiveChannel.ChannelNumber, useCondorTone2Power);

            tone1EffectivePower.Text = tone1EffectiveVal.ToString() + " dBm";

            tone2EffectivePower.Text = tone2EffectiveVal.ToString() + " dBm";

        }

        /// <summary>
        /// Applies the requested tone sources to the selectors. If tone 1 is an unavailable
        /// external source, tone 1 goes to the first list entry and tone 2 is left as is.
        /// Otherwise, if tone 2 is unavailable, tone 2 goes to the second entry. If neither is
        /// unavailable, an invalid pair takes the replacement tone 2 returned by
        /// IsValidToneSourceCombination. Indexes 0 and 1 always exist because the bound list holds
        /// at least six entries.
        /// </summary>
        private void ValidateAvailabilityandSetToneSrc(AC_MiddleTierPublic.MTEnum.IMDToneSource tone1Src, AC_MiddleTierPublic.MTEnum.IMDToneSource tone2Src)
        {
            if (IsExtSrcandIsNotAvailable(tone1Src, false))
            {
                tone1SourceSel.SelectedIndex = 0;
            }
            else if (IsExtSrcandIsNotAvailable(tone2Src, false))
            {
                tone1SourceSel.SelectedValue = tone1Src;
                tone2SourceSel.SelectedIndex = 1;
            }
            else
            {
                IMDToneSource toneSrc;

                tone1SourceSel.SelectedValue = tone1Src;

                if (!IsValidToneSourceCombination(tone1Src, tone2Src, out toneSrc))
                {
                    tone2SourceSel.SelectedValue = toneSrc;
                }
                else
                {
                    tone2SourceSel.SelectedValue = tone2Src;
                }
            }

            // Initializing the ToneSources for sweep direction change, when ToneSource sel changed
            selectedSources[0] = (IMDToneSource)tone1SourceSel.SelectedValue;
            // selectedSources is synced to what the selectors actually show, which may differ from
            // the requested sources.
            selectedSources[1] = (IMDToneSource)tone2SourceSel.SelectedValue;
        }

    }
}
