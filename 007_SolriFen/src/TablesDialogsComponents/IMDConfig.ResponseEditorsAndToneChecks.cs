/*
 * Fills the IMD dialog's response grid and its radio-button editors from responseCollection, and
 * keeps the two tone source selectors in a valid pair. Grid rows are indexed by the integer value
 * of TraceEnum, and every editor reads the response at SelectedRow, so SelectedRow must be set
 * before an Adjust method runs. When a tone source selector changes, handleImageItems stores the
 * choices in selectedSources and moves tone 2 off an invalid pair. It then redraws the connection
 * picture, dots and labels, and updates attenuation and power from that stored state. The
 * attenuation boxes take src1Atten or src2Atten depending on the installed measurement options.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents
{
    public partial class IMDConfig : BaseDialogControl
    {
        #region Response grid

        /// <summary>
        /// Writes every collected response into its grid row, the name from traceNames.
        /// </summary>
        private void UpdateGridView()
        {
            foreach (TraceEnum traceNumber in responseCollection.Keys)
            {
                // A trace whose number is past the last grid row is skipped, because indexing Rows
                // with it would throw.
                if ((int)traceNumber >= responseGridView.Rows.Count)
                    continue;
                UpdateSingleGrid(traceNumber);
                // traceNames is indexed by the same integer as the row, so it needs an entry for
                // every trace that has a row.
                responseGridView.Rows[(int)traceNumber].Cells["traceNameCol"].Value = traceNames[(int)traceNumber];
            }
        }

        /// <summary>
        /// Writes the setting columns of one trace's row from its response; a reference column
        /// stays blank when the response type does not use it.
        /// </summary>
        private void UpdateSingleGrid(TraceEnum traceNumber)
        {
            // Any exception here is logged and not rethrown, so cells written before the failure
            // keep their new values and the rest keep their old ones.
            try
            {
                IMDResponseConfig response = responseCollection[traceNumber];
                DataGridViewRow row = responseGridView.Rows[(int)traceNumber];

                row.Cells["traceNumCol"].Value = traceNumber.ToString();
                row.Cells["responseCol"].Value = response.IMType.ToString();
                row.Cells["orderCol"].Value = GetOrderInNumericString(response.IMOrder);
                row.Cells["sideCol"].Value = response.IMSide.ToString();
                // The enum type passed in names the parameter being asked about, so each reference
                // column is tested on its own for the current response type.
                row.Cells["refPlaneCol"].Value = response.IsParamApplicableforIMType(typeof(IMDResponseRefPlaneEnum))
                    ? response.RefPlane.ToString() : String.Empty;
                row.Cells["refToneCol"].Value = response.IsParamApplicableforIMType(typeof(IMDResponseRefTypeEnum))
                    ? response.RefType.ToString() : String.Empty;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// The order as the number shown in the order column ("1", "3", ...).
        /// </summary>
        private string GetOrderInNumericString(IMDResponseIMOrderEnum order)
        {
            // Several spellings of one order give the same digit, e.g. ORDER_3, ThirdOrder and IP3
            // all give "3". Any value not listed returns its enum name, which matches no order
            // radio in AdjustGroupBoxResponseOrder, so that editor then shows nothing checked.
            switch (order)
            {
                case IMDResponseIMOrderEnum.ORDER_1:
                case IMDResponseIMOrderEnum.First:
                case IMDResponseIMOrderEnum.FirstOrder:
                    return "1";
                case IMDResponseIMOrderEnum.ORDER_2:
                case IMDResponseIMOrderEnum.Second:
                    return "2";
                case IMDResponseIMOrderEnum.ORDER_3:
                case IMDResponseIMOrderEnum.Third:
                case IMDResponseIMOrderEnum.ThirdOrder:
                case IMDResponseIMOrderEnum.IP3:
                    return "3";
                case IMDResponseIMOrderEnum.ORDER_5:
                case IMDResponseIMOrderEnum.Fifth:
                    return "5";
                case IMDResponseIMOrderEnum.ORDER_7:
                case IMDResponseIMOrderEnum.Seventh:
                    return "7";
                case IMDResponseIMOrderEnum.ORDER_9:
                case IMDResponseIMOrderEnum.Ninth:
                    return "9";
                default:
                    return order.ToString();
            }
        }

        /// <summary>
        /// Removes a trace's response: the row goes back to the trace's default response, hidden,
        /// not included and not touched, so Done turns the trace off and Add can reuse the row.
        /// </summary>
        private void DeleteTrace(TraceEnum traceNumber)
        {
            IMDResponseConfig config = new IMDResponseConfig();
            bool isDisplay = false;
            // GetDefaultValue fills config and isDisplay through ref; isDisplay is not used
            // afterward, because the row is always reset as not shown.
            applyIMDView.ResponseSetups[traceNumber].GetDefaultValue(traceNumber, ref config, ref isDisplay);
            resetResponseConfigforTrace(traceNumber, config, false);
            // The delete checkbox is cleared so that a row reused by Add does not start out
            // marked.
            responseGridView.Rows[(int)traceNumber].Cells["ChkDeleteTrace"].Value = false;
        }

        /// <summary>
        /// Opened from a trace's response menu: shows that trace's row with its response type
        /// editor, and the trace responses list with the trace selected.
        /// </summary>
        private void responseConfigButton_Click(object sender, EventArgs e)
        {
            // If ActiveTraceNum falls outside the grid, the row and editor steps are skipped, but
            // the trace responses list below is still opened.
            int row = (int)ActiveTraceNum;
            if (row >= 0 && row < responseGridView.Rows.Count)
            {
                responseGridView.Rows[row].Visible = true;
                // SelectedRow is set before AdjustGroupBoxResponseType, because that method reads
                // the response at SelectedRow.
                SelectedRow = row;
                SelectedCol = responseGridView.Columns["responseCol"].Index;
                responseGridView.CurrentCell = responseGridView[SelectedCol, SelectedRow];
                // Every other editor group is hidden first, so only the response type editor stays
                // visible.
                HideResponseConfigGroupBoxes();
                GroupBoxResponseType.Visible = true;
                AdjustGroupBoxResponseType();
            }

            if (traceConfig != null)
            {
                // The trace number and SubDialogName are set before changeDialog_Click, which
                // receives the same sender and arguments.
                traceConfig.ActiveTraceNum = ActiveTraceNum;
                SubDialogName = traceConfig.Name;
                changeDialog_Click(sender, e);
            }
        }

        #endregion

        #region Response editors

        /// <summary>
        /// Sets the radio buttons of an editor to the selected row's value. Checking them raises
        /// their handlers, which only write the same value back; the row's modified flag is kept.
        /// </summary>
        private void CheckEditorRadio(GroupBox groupBox, RadioButton radio)
        {
            // The flag is saved before any Checked change, because the radio handlers that fire
            // can set it, and it is restored at the end.
            bool modified = isTraceModified[SelectedRow];
            foreach (Control control in groupBox.Controls)
            {
                if (control is RadioButton && control != radio)
                    ((RadioButton)control).Checked = false;
            }
            // With a null radio every radio in the group stays unchecked, which is how a value
            // without a matching button is shown.
            if (radio != null)
                radio.Checked = true;
            isTraceModified[SelectedRow] = modified;
        }

        private void AdjustGroupBoxResponseType()
        {
            RadioButton radio = null;
            // A response type with no case leaves radio null, so the type editor shows no
            // selection.
            switch (responseCollection[(TraceEnum)SelectedRow].IMType)
            {
                case IMDResponseIMTypeEnum.TYPE_TONE_POWER: radio = RadioButtonTypeTonePower; break;
                case IMDResponseIMTypeEnum.TYPE_REL_TO_CARRIER: radio = RadioButtonTypeRelativeToCarrier; break;
                case IMDResponseIMTypeEnum.IP: radio = RadioButtonTypeIP; break;
                case IMDResponseIMTypeEnum.ASYMMETRY: radio = RadioButtonTypeAsymmetry; break;
                case IMDResponseIMTypeEnum.GAIN: radio = RadioButtonTypeToneGain; break;
            }
            CheckEditorRadio(GroupBoxResponseType, radio);
        }

        private void AdjustGroupBoxResponseOrder()
        {
            RadioButton radio = null;
            // Going through the digit string lets every spelling of an order select one button;
            // for example, FirstOrder gives "1" and checks RadioButtonOrder1.
            switch (GetOrderInNumericString(responseCollection[(TraceEnum)SelectedRow].IMOrder))
            {
                case "1": radio = RadioButtonOrder1; break;
                case "2": radio = RadioButtonOrder2; break;
                case "3": radio = RadioButtonOrder3; break;
                case "5": radio = RadioButtonOrder5; break;
                case "7": radio = RadioButtonOrder7; break;
                case "9": radio = RadioButtonOrder9; break;
            }
            CheckEditorRadio(GroupBoxResponseOrder, radio);
        }

        private void AdjustGroupBoxResponseSide()
        {
            RadioButton radio = null;
            switch (responseCollection[(TraceEnum)SelectedRow].IMSide)
            {
                case IMDResponseIMSideEnum.LOWER_FREQ: radio = RadioButtonLowerFreq; break;
                case IMDResponseIMSideEnum.HIGHEST_FREQ: radio = RadioButtonHigherFreq; break;
                case IMDResponseIMSideEnum.AVERAGE: radio = RadioButtonAvgPower; break;
                case IMDResponseIMSideEnum.MINIMUM: radio = RadioButtonMinPower; break;
                case IMDResponseIMSideEnum.MAXIMUM: radio = RadioButtonMaxPower; break;
            }
            CheckEditorRadio(GroupBoxSide, radio);
        }

        private void AdjustGroupBoxRefPlane()
        {
            RadioButton radio = null;
            switch (responseCollection[(TraceEnum)SelectedRow].RefPlane)
            {
                case IMDResponseRefPlaneEnum.INPUT: radio = RadioButtonInput; break;
                case IMDResponseRefPlaneEnum.OUTPUT: radio = RadioButtonOutput; break;
            }
            CheckEditorRadio(GroupBoxRefPlane, radio);
        }

        private void AdjustGroupBoxRefTone()
        {
            RadioButton radio = null;
            switch (responseCollection[(TraceEnum)SelectedRow].RefType)
            {
                case IMDResponseRefTypeEnum.LOWER_FREQ: radio = RadioButtonRefLowerFreq; break;
                case IMDResponseRefTypeEnum.HIGHEST_FREQ: radio = RadioButtonRefHigherFreq; break;
                case IMDResponseRefTypeEnum.AVERAGE: radio = RadioButtonRefAvgPower; break;
                case IMDResponseRefTypeEnum.MINIMUM: radio = RadioButtonRefMinPower; break;
                case IMDResponseRefTypeEnum.MAXIMUM: radio = RadioButtonRefMaxPower; break;
            }
            CheckEditorRadio(GroupBoxRefTone, radio);
        }

        #endregion

        #region Tone sources

        private void SetDlgTitle()
        {
            // ActiveChannelNumber is shown plus one, so channel number 0 is displayed as "Channel
            // 1".
            this.Text = "IMD Configuration (Channel " + ((int)Channels.ActiveChannelNumber + 1).ToString() + ")";
        }

        private static bool IsExternalToneSrc(IMDToneSource toneSrc)
        {
            IMDSource src = HelperClass.GetIMDSourceOfTone(toneSrc);
            // A tone counts as external only when its source is SCA, SCB, SCC or SCD.
            return src == IMDSource.SCA || src == IMDSource.SCB || src == IMDSource.SCC || src == IMDSource.SCD;
        }

        /// <summary>
        /// Two tones are valid when they use different sources and, without the second internal
        /// source (option 031), one of them is external. For an invalid pair, replacement is the
        /// first listed source that tone 2 can use with tone 1 (tone 2 itself if none).
        /// </summary>
        private bool IsValidToneSourceCombination(IMDToneSource tone1Src, IMDToneSource tone2Src, out IMDToneSource replacement)
        {
            bool secondSource = SystemControl.Configuration.OptionsAvailable.SecondSource_031;
            IMDSource source1 = HelperClass.GetIMDSourceOfTone(tone1Src);
            // A valid pair returns tone2Src unchanged as the replacement.
            replacement = tone2Src;

            // For example, without option 031 and with both tones on different internal sources,
            // the pair is invalid because neither tone is external.
            bool valid = source1 != HelperClass.GetIMDSourceOfTone(tone2Src) &&
                (secondSource || IsExternalToneSrc(tone1Src) || IsExternalToneSrc(tone2Src));

            if (!valid)
            {
                // Candidates are tried in toneSourceList.Values order. Each one passes the same
                // rules as the validity test, and IsExtSrcandIsNotAvailable also rules out a
                // candidate.
                foreach (IMDToneSource candidate in toneSourceList.Values)
                {
                    if (HelperClass.GetIMDSourceOfTone(candidate) == source1 ||
                        (!secondSource && !IsExternalToneSrc(tone1Src) && !IsExternalToneSrc(candidate)) ||
                        IsExtSrcandIsNotAvailable(candidate))
                    {
                        continue;
                    }
                    replacement = candidate;
                    break;
                }
            }
            // The result reports whether the original pair was valid, not whether a replacement
            // was found.
            return valid;
        }

        /// <summary>
        /// A tone source combo box changed: the chosen sources are stored, tone 2 is moved off an
        /// invalid pair, and the picture, dots, labels, attenuation and power follow.
        /// </summary>
        private void SourceSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            handleImageItems(((ComboBox)sender).Name);
        }

        private void handleImageItems(string senderName)
        {
            // Setting tone2SourceSel.SelectedValue below raises this handler again, and the lock
            // makes that nested call return at once. The handler also returns while either
            // selector holds no IMDToneSource.
            if (isToneSourceChangedLocked || !(tone1SourceSel.SelectedValue is IMDToneSource) ||
                !(tone2SourceSel.SelectedValue is IMDToneSource))
                return;

            isToneSourceChangedLocked = true;
            try
            {
                IMDToneSource replacement;
                // Tone 1 is stored before validation, while tone 2 is stored only after it may
                // have been replaced.
                selectedSources[ToneSrc.Tone1] = (IMDToneSource)tone1SourceSel.SelectedValue;
                if (!IsValidToneSourceCombination(selectedSources[ToneSrc.Tone1], (IMDToneSource)tone2SourceSel.SelectedValue, out replacement))
                {
                    tone2SourceSel.SelectedValue = replacement;
                }
                selectedSources[ToneSrc.Tone2] = (IMDToneSource)tone2SourceSel.SelectedValue;
                extSrcSelected = IsExternalToneSrc(selectedSources[ToneSrc.Tone1]) || IsExternalToneSrc(selectedSources[ToneSrc.Tone2]);

                // The picture is changed before the dots and labels are placed on it, and power is
                // updated last, after attenuation and visibility have been decided.
                changeImage();
                // senderName is still the selector the user changed, even when tone 2 was replaced
                // by the code.
                updateDotLocationAndText(senderName);
                CheckTonesAtten();
                CheckPowerTextboxVisibility();
                updateEffectivePower();
                tone1SourceSel.Invalidate();
                tone2SourceSel.Invalidate();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
            finally
            {
                // The lock is released in finally, so an exception logged above does not leave
                // later selector changes ignored.
                isToneSourceChangedLocked = false;
            }
        }

        private void CheckTone1SrcAtten()
        {
            // The boxes are passed by ref so they can be set through the shared helper.
            CheckToneSrcAtten(tone1SourceSel, ref tone1SrcAttenTextBox, ref tone1SVSrcAttenTextBox, tone1SrcAttenLabel, tone1SVSrcAttenLabel);
        }

        private void CheckTone2SrcAtten()
        {
            CheckToneSrcAtten(tone2SourceSel, ref tone2SrcAttenTextBox, ref tone2SVSrcAttenTextBox, tone2SrcAttenLabel, tone2SVSrcAttenLabel);
        }

        /// <summary>
        /// A tone's source attenuation applies when its source is internal source 1 with the
        /// active measurement option, or internal source 2 with the 4 step attenuators (as
        /// SendSourceAttenToMiddleTier sends it); the boxes then show that source's attenuation.
        /// Otherwise, and in Condor mode on IntSource1, they are disabled at 0.
        /// </summary>
        private void CheckToneSrcAtten(ComboBox toneSrcSel, ref DialogItems.TextBoxNumeric sweptFreqAttenTextBox,
            ref DialogItems.TextBoxNumeric spectrumAttenTextBox, Label sweptFreqAttenLabel, Label spectrumAttenLabel)
        {
            // A null selection becomes an empty string, which matches no internal source, so the
            // boxes end up disabled at 0.
            string source = (toneSrcSel.SelectedValue == null) ? String.Empty : toneSrcSel.SelectedValue.ToString();
            bool enabled = true;
            decimal atten = 0;

            // Condor mode compares the exact IntSource1 name, while the other checks look for
            // "IntSrc1" or "IntSrc2" anywhere in the source's name.
            if (IsInCondorMode() && source == IMDToneSource.IntSource1.ToString())
                enabled = false;
            else if (source.Contains("IntSrc1") && SystemControl.Configuration.OptionsAvailable.ActiveMeasurementsOptionsAvailable)
                atten = src1Atten;
            else if (source.Contains("IntSrc2") && SystemControl.Configuration.OptionsAvailable.ActiveMeasurementWith4StepAttenuatorsAvailable)
                atten = src2Atten;
            else
                enabled = false;

            // The value is written even when the boxes are disabled, so a disabled box holds 0.
            SetSrcAttenTextBoxbyToneSrc(ref sweptFreqAttenTextBox, ref spectrumAttenTextBox, atten);
            sweptFreqAttenTextBox.Enabled = spectrumAttenTextBox.Enabled = enabled;
            sweptFreqAttenLabel.Enabled = spectrumAttenLabel.Enabled = enabled;
        }

        /// <summary>
        /// Module captions with the external ports test set: the tone routed to an aux module
        /// (ExtSrcN->AuxModM) is named on the aux module, the other on its module (1 to 4).
        /// </summary>
        private void ConfigureModuleText4Port()
        {
            // Tone 2 is taken as the aux tone only when its name contains "Port" and its source is
            // external; otherwise tone 1 is.
            int auxTone = selectedSources[ToneSrc.Tone2].ToString().Contains("Port") && IsExternalToneSrc(selectedSources[ToneSrc.Tone2])
                ? ToneSrc.Tone2 : ToneSrc.Tone1;
            int mainTone = (auxTone == ToneSrc.Tone1) ? ToneSrc.Tone2 : ToneSrc.Tone1;

            string module;
            // Any main tone source not listed is captioned Module 1. For example, a main tone on
            // Src2Port4 gives "Module 4".
            switch (selectedSources[mainTone])
            {
                case IMDToneSource.SrcPort2: module = "Module 2"; break;
                case IMDToneSource.Src2Port3:
                case IMDToneSource.SrcPort3: module = "Module 3"; break;
                case IMDToneSource.Src2Port4:
                case IMDToneSource.SrcPort4: module = "Module 4"; break;
                default: module = "Module 1"; break;
            }

            // Tone indexes are zero-based, so the captions add one to show "Tone 1" or "Tone 2".
            condorAuxModuleLabel.Text = condorAuxModuleString + "Tone " + (auxTone + 1).ToString();
            condorMainModuleLabel.Text = module + Environment.NewLine + "Tone " + (mainTone + 1).ToString();
        }

        #endregion
    }
}
