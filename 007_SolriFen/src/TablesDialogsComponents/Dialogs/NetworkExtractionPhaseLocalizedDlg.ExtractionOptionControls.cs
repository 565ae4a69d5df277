/*
 * Keeps the extraction dialog's option controls and their backing fields in step. Most properties
 * do this by checking the matching radio button or check box, showing or hiding the panels that
 * depend on it, and relabelling port, delay and file captions. For a Differential Network
 * extraction, UpdateMixedModeRelatedItems builds mixedModePatternList, binds the mixed-mode combo
 * box to it and reselects the stored pattern. The Update* methods copy settings from
 * PhaseLocalizedTypeG into the controls, and the UpdateMT* methods write them back. Several
 * setters read the extractionType field, so it must be set before them. The delay properties turn
 * picosecond values in NumericUpDown controls into seconds and back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using SolriFen.Utilities;
using SolriFen.Globals;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class NetworkExtractionPhaseLocalizedDlg : BaseDialogControl
    {
        #region MixedMode Control Methods

        /// <summary>
        /// Reads and writes the check box directly, with no backing field. The setter also calls
        /// HandleMixedModeDependencies itself, because CheckedChanged is raised only when the value
        /// actually changes.
        /// </summary>
        private bool IsMixedMode
        {
            get { return MixedModeCheckBox.Checked; }
            set
            {
                MixedModeCheckBox.Checked = value;
                HandleMixedModeDependencies();
            }
        }

        /// <summary>
        /// The pattern combo box is shown only while mixed mode is checked. Hiding it does not
        /// clear mixedModeSelection, so turning mixed mode back on brings back the last chosen
        /// pattern.
        /// </summary>
        private void HandleMixedModeDependencies()
        {
            if (MixedModeCheckBox.Checked)
            {
                MixedModeSelectionComboBox.Visible = true;
            }
            else
            {
                MixedModeSelectionComboBox.Visible = false;
            }

        }


        /// <summary>
        /// The same dependency update runs here, so clicking the check box and setting IsMixedMode
        /// give the same visibility.
        /// </summary>
        private void MixedModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            HandleMixedModeDependencies();
        }

        /// <summary>
        /// Plain holder for mixedModeSelection. Setting it does not move the combo box;
        /// UpdateMixedModeRelatedItems does that through SelectedIndex.
        /// </summary>
        private MTEnum.MixedModePattern MixedModeSelection
        {
            get { return mixedModeSelection; }
            set { mixedModeSelection=value; }
        }

        /// <summary>
        /// A new BindingSource replaces the old DataSource on every call. Each entry of
        /// mixedModePatternList exposes a Key (the enum) and a Value (its caption), so the combo
        /// shows the caption and its value is the enum.
        /// </summary>
        private void BindSourceforMixedModeSelection()
        {
            MixedModeSelectionComboBox.DataSource = new BindingSource(mixedModePatternList, string.Empty);
            MixedModeSelectionComboBox.DisplayMember = "Value";
            MixedModeSelectionComboBox.ValueMember = "Key";

        }

        /// <summary>
        /// Turns a pattern into its caption. The default branch covers DifferentialDifferential and
        /// any value not listed, so every pattern gets a caption; the initial " " is always
        /// overwritten.
        /// </summary>
        private string GetAppropriateMixedModePatternString(MTEnum.MixedModePattern pattern)
        {
            string text = " ";
            switch (pattern)
            {
                case MTEnum.MixedModePattern.CommonCommon:
                    text = "Common-Common";
                    break;
                case MTEnum.MixedModePattern.CommonDifferential:
                    text = "Common-Differential";
                    break;
                case MTEnum.MixedModePattern.DifferentialCommon:
                    text = "Differential-Common";
                    break;
                default:
                    text = "Differential-Differential";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Picks the pattern that mixedModeSelection should hold. It uses the model's pattern when
        /// that pattern is in mixedModeList, otherwise the list's first entry, otherwise
        /// DifferentialDifferential. After that it copies the model's enable flag into the check
        /// box.
        /// </summary>
        private void UpdateUIMixedModeSelection(List<MTEnum.MixedModePattern> mixedModeList,
            MTEnum.MixedModePattern param)
        {
            try
            {
                // As called from UpdateMixedModeRelatedItems, param is the model's own pattern. In
                // that case a hit stores that same value; for example, CommonDifferential in the
                // model stays CommonDifferential.
                if (mixedModeList.Contains(param))
                {
                    MixedModeSelection = ((IPhaseLocalizedType)PhaseLocalizedTypeG).MixedModeSetup.Pattern;
                }
                else
                {
                    if (mixedModeList.Count > 0)
                    {
                        MixedModeSelection = mixedModeList[0];
                    }
                    else
                    {
                        MixedModeSelection = MTEnum.MixedModePattern.DifferentialDifferential;
                    }
                }
                IsMixedMode = ((IPhaseLocalizedType)PhaseLocalizedTypeG).MixedModeSetup.EnableMixedMode;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteInfoToEventLog("Exception caught in UpdateUIMixedModeSelection.", ex);

            }
        }
        /// <summary>
        /// Builds the four-pattern list, chooses the selection from the model, rebinds the combo
        /// box and then restores that selection. Only the panel's visibility is changed for other
        /// extraction types.
        /// </summary>
        void UpdateMixedModeRelatedItems()
        {
            if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
            {
                List<MTEnum.MixedModePattern> mixedModeList = new List<MTEnum.MixedModePattern>();
                mixedModeList.Add(MTEnum.MixedModePattern.DifferentialDifferential);
                mixedModeList.Add(MTEnum.MixedModePattern.DifferentialCommon);
                mixedModeList.Add(MTEnum.MixedModePattern.CommonDifferential);
                mixedModeList.Add(MTEnum.MixedModePattern.CommonCommon);
                this.UpdateUIMixedModeSelection(mixedModeList,
                    ((IPhaseLocalizedType)PhaseLocalizedTypeG).MixedModeSetup.Pattern);

                // The choice is saved before rebinding. Binding a new DataSource moves
                // SelectedIndex, and the SelectedIndexChanged handler then overwrites
                // mixedModeSelection with whatever key sits at that index.
                MTEnum.MixedModePattern oldMixedModeSelection = mixedModeSelection;

                // An empty list disables the combo and gets a single DifferentialDifferential
                // entry, so the combo still has an item to show.
                if (mixedModeList.Count > 0)
                {
                    MixedModeSelectionComboBox.Enabled = true;
                }
                else
                {
                    MixedModeSelectionComboBox.Enabled = false;
                    mixedModeList.Add(MTEnum.MixedModePattern.DifferentialDifferential);
                }

                // Refilled from scratch, so repeated calls never add duplicate keys.
                mixedModePatternList.Clear();
                for (int i = 0; i < mixedModeList.Count; i++)
                {
                    mixedModePatternList.Add(mixedModeList[i], GetAppropriateMixedModePatternString(
                                                                   mixedModeList[i]));
                }
                BindSourceforMixedModeSelection();
                // IndexOfKey gives the position in mixedModePatternList's own key order. That
                // order is also the combo's item order, because the combo is bound to that list,
                // so the saved pattern is selected again.
                MixedModeSelectionComboBox.SelectedIndex = mixedModePatternList.IndexOfKey(oldMixedModeSelection);
            }

            // The panel is shown only for a Differential Network extraction, the one type whose
            // combo box contents are prepared above.
            MixedModePanel.Visible =
                (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork);
        }

        /// <summary>
        /// Maps the combo's selected position back to its enum key. It needs a selected item: with
        /// SelectedIndex -1 there is no key to index.
        /// </summary>
        private MTEnum.MixedModePattern GetMixedModeSelection()
        {
            return mixedModePatternList.Keys[MixedModeSelectionComboBox.SelectedIndex];
        }


        /// <summary>
        /// Writes the backing field directly from the newly selected key, then repaints the dialog.
        /// </summary>
        private void MixedModeSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            mixedModeSelection = mixedModePatternList.Keys[MixedModeSelectionComboBox.SelectedIndex];
            Invalidate();
        }

        /// <summary>
        /// Writes the mixed-mode flag and pattern into the model only for a Differential Network
        /// extraction. For any other type the model's mixed-mode setup is left untouched.
        /// </summary>
        private void UpdateMTMixedMode()
        {
            if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
            {
                ((IPhaseLocalizedType)PhaseLocalizedTypeG).MixedModeSetup.EnableMixedMode = IsMixedMode;
                ((IPhaseLocalizedType)PhaseLocalizedTypeG).MixedModeSetup.Pattern = MixedModeSelection;

            }
        }

        #endregion

        #region Port Assignment
        /// <summary>
        /// The port assignment to be used for G.
        /// </summary>
        public MTEnum.NetworkExtractionPortAssignment PortAssignmentForG
        {
            // The setter checks the matching radio button. CurrentFile selects the current-file
            // button; FirstFile and any other value select the first-file button.
            get { return portAssignmentForG; }
            set
            {
                portAssignmentForG = value;
                switch (portAssignmentForG)
                {
                    case MTEnum.NetworkExtractionPortAssignment.CurrentFile:
                        // The guard stops recursion. Checking the button raises
                        // PortAssignment_CheckedChanged, which calls this setter again and finds
                        // the button already checked.
                        if (!useCurrFilePortRadioButton.Checked)
                        {
                            useCurrFilePortRadioButton.Checked = true;
                        }
                        break;

                    case MTEnum.NetworkExtractionPortAssignment.FirstFile:
                    default:
                        if (!useFirstFilePortRadioButton.Checked)
                        {
                            useFirstFilePortRadioButton.Checked = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shared by both port-assignment radio buttons.
        /// </summary>
        private void PortAssignment_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Checking one button unchecks the other, and both raise this event. Only the button
            // that became checked is acted on, so the value is set once.
            if (rb.Checked)
            {

                // Matches on the control's Name string, so renaming either button leaves its
                // clicks unmapped.
                switch (rb.Name)
                {
                    case "useCurrFilePortRadioButton":
                        PortAssignmentForG = MTEnum.NetworkExtractionPortAssignment.CurrentFile;
                        break;

                    case "useFirstFilePortRadioButton":
                        PortAssignmentForG = MTEnum.NetworkExtractionPortAssignment.FirstFile;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the model's port assignment into the radio buttons through the property setter.
        /// </summary>
        private void UpdatePortAssignment()
        {
            this.PortAssignmentForG = this.PhaseLocalizedTypeG.PortAssignmentUsage;
        }

        /// <summary>
        /// Writes the radio-button choice back to the model; the counterpart of
        /// UpdatePortAssignment.
        /// </summary>
        private void UpdateMTPortAssignment()
        {
            this.PhaseLocalizedTypeG.PortAssignmentUsage = this.PortAssignmentForG;
        }
        #endregion Port Assignment

        #region Quick Extract Methods

        /// <summary>
        /// Like IsMixedMode, the setter calls the dependency update itself, so the save-file group
        /// matches even when the checked value does not change.
        /// </summary>
        private bool UseQuickExtract
        {
            get { return QuickExtractCheckBox.Checked; }
            set
            {
                QuickExtractCheckBox.Checked = value; HandleQuickExtractDependencies();
            }
        }

        /// <summary>
        /// With quick extract checked the whole save-file group is disabled; unchecking it enables
        /// the group again.
        /// </summary>
        private void HandleQuickExtractDependencies()
        {
            if (QuickExtractCheckBox.Checked)
            {
                SaveFileGroupBox.Enabled = false;
            }
            else
            {
                SaveFileGroupBox.Enabled = true;
            }
        }

        #endregion

        #region DominantPath

        /// <summary>
        /// The setter resets the data-measured check box and checks the dominant-path button. It
        /// sets both fixture-delay captions to the two port pairs of the path. For a Differential
        /// Network extraction it also labels the reflect buttons with the pairs formed from the two
        /// first ports and from the two second ports.
        /// </summary>
        private MTEnum.PhaseLocalizedDominantPath DominantPaths
        {
            get { return dominantPaths; }
            set
            {
                dominantPaths = value;
                ResetDataMeasuredCheckBox();
                switch (dominantPaths)
                {
                    // Path 1-2 / 3-4 gives reflect pairs (1,3) and (2,4), which SetReflectivePort
                    // also uses for the S4P file captions.
                    case MTEnum.PhaseLocalizedDominantPath.Port12_34:
                        if (!Port12_34DominantPathBtn.Checked)
                        {
                            Port12_34DominantPathBtn.Checked = true;
                        }
                        EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay(1-2) (ps)";
                        EstimatedFixtureDelay2LO.Text = "Estimated Fixture Delay(3-4) (ps)";

                        if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
                        {
                            SetReflectivePort(GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_13),
                                GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_24),
                                Port12_34DominantPathBtn);
                        }
                        break;

                    // Path 1-2 / 4-3 pairs the first ports 1 and 4 and the second ports 2 and 3,
                    // giving (1,4) and (2,3).
                    case MTEnum.PhaseLocalizedDominantPath.Port12_43:
                        if (!Port12_43DominantPathBtn.Checked)
                        {
                            Port12_43DominantPathBtn.Checked = true;
                        }
                        EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay(1-2) (ps)";
                        EstimatedFixtureDelay2LO.Text = "Estimated Fixture Delay(4-3) (ps)";
                        if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
                        {
                            SetReflectivePort(GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_14),
                                GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_23),
                                Port12_43DominantPathBtn);
                        }
                        break;

                    // Path 1-3 / 2-4 gives (1,2) and (3,4).
                    case MTEnum.PhaseLocalizedDominantPath.Port13_24:
                        if (!Port13_24DominantPathBtn.Checked)
                        {
                            Port13_24DominantPathBtn.Checked = true;
                        }
                        EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay(1-3) (ps)";
                        EstimatedFixtureDelay2LO.Text = "Estimated Fixture Delay(2-4) (ps)";
                        if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
                        {
                            SetReflectivePort(GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_12),
                                GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_34),
                                Port13_24DominantPathBtn);
                        }
                        break;
                    // Path 1-3 / 4-2 pairs 3 with 2. The swap flag turns PORT_23 into "(3,2)" so
                    // the caption keeps the path's port order.
                    case MTEnum.PhaseLocalizedDominantPath.Port13_42:
                        if (!Port13_42DominantPathBtn.Checked)
                        {
                            Port13_42DominantPathBtn.Checked = true;
                        }
                        EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay(1-3) (ps)";
                        EstimatedFixtureDelay2LO.Text = "Estimated Fixture Delay(4-2) (ps)";
                        if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
                        {
                            SetReflectivePort(GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_14),
                                GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_23, true),
                                Port13_42DominantPathBtn);
                        }
                        break;

                    // Path 1-4 / 3-2 gives (1,3) and, through the swap flag, "(4,2)".
                    case MTEnum.PhaseLocalizedDominantPath.Port14_32:
                        if (!Port14_32DominantPathBtn.Checked)
                        {
                            Port14_32DominantPathBtn.Checked = true;
                        }
                        EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay(1-4) (ps)";
                        EstimatedFixtureDelay2LO.Text = "Estimated Fixture Delay(3-2) (ps)";
                        if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
                        {
                            SetReflectivePort(GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_13),
                                GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_24, true),
                                Port14_32DominantPathBtn);
                        }
                        break;
                    // Port14_23 and any unlisted value land here: path 1-4 / 2-3 gives (1,2) and
                    // "(4,3)".
                    case MTEnum.PhaseLocalizedDominantPath.Port14_23:
                    default:
                        if (!Port14_23DominantPathBtn.Checked)
                        {
                            Port14_23DominantPathBtn.Checked = true;
                        }
                        EstimatedFixtureDelayLO.Text = "Estimated Fixture Delay(1-4) (ps)";
                        EstimatedFixtureDelay2LO.Text = "Estimated Fixture Delay(2-3) (ps)";
                        if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
                        {
                            SetReflectivePort(GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_12),
                                GetAppropriateTransmissivePortText(MTEnum.TransmissionPort.PORT_34, true),
                                Port14_23DominantPathBtn);
                        }
                        break;
                }
            }
        }

       #endregion

        #region Zero Match Term

        /// <summary>
        /// Direct wrapper over the check box, with no backing field.
        /// </summary>
        private bool IsZeroMatchTerms
        {
            get { return zeroMatchCheckBox.Checked; }
            set { zeroMatchCheckBox.Checked = value; }
        }
        #endregion

        #region Zero Coupling Term

        /// <summary>
        /// Direct wrapper over the check box, with no backing field.
        /// </summary>
        private bool IsZeroCouplingTerms
        {
            get { return zeroCouplingTermsCheckbox. Checked; }
            set { zeroCouplingTermsCheckbox.Checked = value; }
        }
        #endregion

        #region Load Files

        /// <summary>
        /// Slot 0 of snpFilePathsLocation. The setter updates both the array and the text box. The
        /// getter returns the array entry, not whatever is currently typed in the text box.
        /// </summary>
        private string File1Location
        {
            get { return snpFilePathsLocation[0]; }
            set
            {
                snpFilePathsLocation[0] = value;
                File1LocationTextBox.Text = value;
            }
        }

        /// <summary>
        /// Slot 1 of snpFilePathsLocation, mirrored into its text box the same way.
        /// </summary>
        private string File2Location
        {
            get { return snpFilePathsLocation[1]; }
            set
            {
                snpFilePathsLocation[1] = value;
                File2LocationTextBox.Text = value;
            }
        }


        /// <summary>
        /// Slot 2 of snpFilePathsLocation, mirrored into its text box the same way.
        /// </summary>
        private string File3Location
        {
            get { return snpFilePathsLocation[2]; }
            set
            {
                snpFilePathsLocation[2] = value;
                File3LocationTextBox.Text = value;
            }
        }

        /// <summary>
        /// Slot 3 of snpFilePathsLocation, mirrored into its text box the same way.
        /// </summary>
        private string File4Location
        {
            get { return snpFilePathsLocation[3]; }
            set
            {
                snpFilePathsLocation[3] = value;
                File4LocationTextBox.Text = value;
            }
        }

        #endregion


        #region Automatic Control

        /// <summary>
        /// Caption for a single port. PORT_4 and any other unlisted value give "Port 4"; the
        /// initial "Port 1" is always overwritten.
        /// </summary>
        private string GetAppropriatePortText(MTEnum.PortNumberEnum p)
        {
            string str = "Port 1";
            switch (p)
            {
                case MTEnum.PortNumberEnum.PORT_1:
                    str = "Port 1";
                    break;

                case MTEnum.PortNumberEnum.PORT_2:
                    str = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.PORT_3:
                    str = "Port 3";
                    break;
                default:
                    str = "Port 4";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Formats a port pair as "(a,b)". With isSwap set it gives "(b,a)"; for example, PORT_24
        /// with isSwap gives "(4,2)". Unlisted values fall back to the (1,2) pair.
        /// </summary>
        private string GetAppropriateTransmissivePortText(MTEnum.TransmissionPort p, bool isSwap = false)
        {
            string str = "(1,2)";
            switch (p)
            {
                case MTEnum.TransmissionPort.PORT_12:
                    str = "(1,2)";
                    if (isSwap)
                        str = "(2,1)";
                    break;

                case MTEnum.TransmissionPort.PORT_13:
                    if (isSwap)
                        str = "(3,1)";
                    else
                        str = "(1,3)";
                    break;

                case MTEnum.TransmissionPort.PORT_14:
                    str = "(1,4)";

                    if (isSwap)
                        str = "(4,1)";
                    break;
                case MTEnum.TransmissionPort.PORT_23:
                    str = "(2,3)";
                    if (isSwap)
                        str = "(3,2)";
                    break;
                case MTEnum.TransmissionPort.PORT_24:
                    str = "(2,4)";
                    if (isSwap)
                        str = "(4,2)";
                    break;
                case MTEnum.TransmissionPort.PORT_34:
                    str = "(3,4)";
                    if (isSwap)
                        str = "(4,3)";
                    break;
                default:
                    str = "(1,2)";
                    if (isSwap)
                        str = "(2,1)";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Puts the two captions on the reflect-port buttons and checks the given radio button. It
        /// then updates the captions that depend on the extraction type. Types other than
        /// Standard2x1 and Differential Network change only the button texts.
        /// </summary>
        private void SetReflectivePort(string portX, string portY, RadioButton btn)
        {
            ReflectPortXSelectionButton.Text = portX;
            ReflectPortYSelectionButton.Text = portY;

            // Guarded so that an already checked button does not raise CheckedChanged again.
            if (!btn.Checked)
            {
                btn.Checked = true;
            }

            // For Standard2x1 with "Port 1" and "Port 2", the captions become "Port 1 Side (ps):"
            // and "Port 1 S2P:", and the same for Port 2.
            if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.Standard2x1)
            {
                this.CentralFixtureFirstPortLocationDelayLabel.Text = portX+" Side (ps):";
                this.CentralFixtureSecondPortLocationDelayLabel.Text = portY + " Side (ps):";
                this.File1LocationLabel.Text = portX + " S2P:";
                this.File2LocationLabel.Text = portY + " S2P:";
            }

            // For Differential Network, only the file captions change, using the pair text such as
            // "(1,3) S4P:".
            if (extractionType == MTEnum.PhaseLocalizedNtwkExtractionType.DifferentialNetwork)
            {

                this.File1LocationLabel.Text = portX + " S4P:";
                this.File2LocationLabel.Text = portY + " S4P:";
            }
        }

         /// <summary>
         /// The setter labels the reflect buttons with the two single ports of the chosen pair and
         /// checks that pair's radio button. A value outside the six listed pairs changes no
         /// labels. The data-measured check box is reset in every case.
         /// </summary>
         private MTEnum.TransmissionPort TransmissivePort
        {
            get { return transmissivePort; }
            set
            {
                transmissivePort = value;
                switch (transmissivePort)
                {
                    case MTEnum.TransmissionPort.PORT_12:
                        SetReflectivePort(GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_1),
                            GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_2), port12);
                        break;

                    case MTEnum.TransmissionPort.PORT_13:
                        SetReflectivePort(GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_1),
                            GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_3), port13);
                        break;

                    case MTEnum.TransmissionPort.PORT_14:
                        SetReflectivePort(GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_1),
                            GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_4), port14);
                        break;
                    case MTEnum.TransmissionPort.PORT_23:
                        SetReflectivePort(GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_2),
                            GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_3), port23);
                        break;
                    case MTEnum.TransmissionPort.PORT_24:
                        SetReflectivePort(GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_2),
                            GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_4), port24);
                        break;
                    case MTEnum.TransmissionPort.PORT_34:
                        SetReflectivePort(GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_3),
                            GetAppropriatePortText(MTEnum.PortNumberEnum.PORT_4), port34);
                        break;
                }
                ResetDataMeasuredCheckBox();
            }
        }
         #endregion

        #region RefImpedance


        /// <summary>
        /// True hides the manual impedance entry panel and checks the check box; false shows the
        /// panel and unchecks it. Both guards avoid re-raising CheckedChanged when the box already
        /// matches.
        /// </summary>
        private bool UseRefImpedance
        {
            get { return useRefImpedance; }
            set
            {
                useRefImpedance = value;
                if (useRefImpedance)
                {
                    ImpedanceEntryPanel.Visible = false;

                    if (!UseRefImpedanceCheckBox.Checked)
                    {
                        UseRefImpedanceCheckBox.Checked = true;
                    }
                }
                else
                {
                    ImpedanceEntryPanel.Visible = true;

                    if (UseRefImpedanceCheckBox.Checked)
                    {
                        UseRefImpedanceCheckBox.Checked = false;
                    }
                }
            }
        }
        #endregion

        #region Reflective Method

        /// <summary>
        /// Manual shows the central-fixture group and checks the manual button. Every other value
        /// hides the group and selects automatic processing.
        /// </summary>
        private MTEnum.PhaseLocalizedReflectCtrlType ReflectControlType
        {
            get { return reflectControlType; }
            set
            {
                reflectControlType = value;
                if (reflectControlType == MTEnum.PhaseLocalizedReflectCtrlType.Manual)
                {
                    CentralFixtureGroupBox.Visible = true;
                    if (!ReflectManualControlBtn.Checked)
                    {
                        ReflectManualControlBtn.Checked = true;
                    }
                }
                else
                {
                    CentralFixtureGroupBox.Visible = false;
                    if (!ReflectAutomaticProcessingBtn.Checked)
                    {
                        ReflectAutomaticProcessingBtn.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reflect2 enables only the second standard's two groups and Reflect1 only the first's.
        /// Any other value, meaning both standards, enables all four groups. Measure-button texts
        /// are refreshed and measured data is reset afterwards.
        /// </summary>
        private MTEnum.PhaseLocalizedReflectStandard ReflectStandard
        {
            get { return reflectStandard; }
            set
            {
                reflectStandard = value;
                if (reflectStandard == MTEnum.PhaseLocalizedReflectStandard.Reflect2)
                {
                    ReflectStandardInfoGroupBox.Enabled = false;
                    ReflectS1PGroupBox.Enabled = false;
                    Reflect2StandardInfoGroupBox.Enabled = true;
                    Reflect2S1PGroupBox.Enabled = true;
                    if (!Reflect2StandardSelectionButton.Checked)
                    {
                        Reflect2StandardSelectionButton.Checked = true;
                    }
                }
                else if (reflectStandard == MTEnum.PhaseLocalizedReflectStandard.Reflect1)
                {
                    ReflectStandardInfoGroupBox.Enabled = true;
                    ReflectS1PGroupBox.Enabled = true;
                    Reflect2StandardInfoGroupBox.Enabled = false;
                    Reflect2S1PGroupBox.Enabled = false;
                    if (!ReflectStandardSelectionButton.Checked)
                    {
                        ReflectStandardSelectionButton.Checked = true;
                    }
                }
                else
                {
                    ReflectStandardInfoGroupBox.Enabled = true;
                    ReflectS1PGroupBox.Enabled = true;
                    Reflect2StandardInfoGroupBox.Enabled = true;
                    Reflect2S1PGroupBox.Enabled = true;
                    if (!ReflectStandardBothSelectionButton.Checked)
                    {
                        ReflectStandardBothSelectionButton.Checked = true;
                    }

                }
                UpdateMeasureButtonsTextAndType();
                ResetDataMeasuredCheckBox();
            }
        }
        #endregion

        #region Standard type

        /// <summary>
        /// The field is stored first. The nested ReflectStandard setter and the final refresh calls
        /// therefore already see the new measurement type.
        /// </summary>
        private MTEnum.PhaseLocalizedMeasurementType StandardType
        {
            get { return standardType; }
            set
            {
                standardType = value;

                bool isBoth;
                // Measuring both standards allows only one reflect standard. A ReflectStandard of
                // Both is therefore forced to Reflect1 through its setter, which also refreshes
                // the reflect groups. The configuration tab is left as it is in this branch.
                if (standardType == MTEnum.PhaseLocalizedMeasurementType.Both)
                {
                    isBoth = true;
                    if(ReflectStandard == MTEnum.PhaseLocalizedReflectStandard.Both)
                    {
                        ReflectStandard = MTEnum.PhaseLocalizedReflectStandard.Reflect1;
                    }
                    //Need to update the port
                    if (TypeDReflectPortToUse != MTEnum.ReflectPortToUse.Use_5_3_2)
                    {
                        // Both forces the reflect port to Use_5_3_2.
                        TypeDReflectPortToUse = MTEnum.ReflectPortToUse.Use_5_3_2;
                    }
                }
                else if (standardType == MTEnum.PhaseLocalizedMeasurementType.Thru)
                {
                    isBoth = false;
                    StandardConfigurationTabControl.SelectedTab = ThruConfigTabPage;
                    if (!ThruMeasurementBtn.Checked)
                    {
                        ThruMeasurementBtn.Checked = true;
                    }
                }
                else
                {
                    isBoth = false;
                    StandardConfigurationTabControl.SelectedTab = ReflectConfigTabPage;
                    if (!ReflectMeasurementBtn.Checked)
                    {
                        ReflectMeasurementBtn.Checked = true;
                    }
                }

                // Set without a guard, then the other items are enabled only when the type is not
                // Both; for example, Thru passes true.
                BothMeasurementBtn.Checked = isBoth;
                SetEnabledItemsForBothStandard(!isBoth);
                SetFileEnabledForDGRefect();
                UpdateMeasureButtonsTextAndType();
                ResetDataMeasuredCheckBox();
            }
        }

        #endregion


        #region Estimate Delay Control


        /// <summary>
        /// Converts seconds to picoseconds and writes the result as control text. For example,
        /// 2.5e-11 s gives about 25, with the usual floating-point rounding in the product.
        /// </summary>
        private void UpdateEstimatedDelayLengthText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val * 1e12);
        }


        /// <summary>
        /// The getter rounds the control's value first, then divides by 1e12, so 25 ps reads back
        /// as 2.5e-11 s.
        /// </summary>
        private double EstimatedDelayInSeconds
        {
            get
            {
                HelperClass.PerformNeededRounding(EstimatedDelayPE);
                return (Convert.ToDouble(EstimatedDelayPE.Value)) / 1e12;
            }
            set
            {
                // The setter builds the text update as a delegate so it can run on the control's
                // thread.
                MethodInvoker operationToInvoke = delegate
                {
                    UpdateEstimatedDelayLengthText(EstimatedDelayPE, value);
                };

                // Prevent race conditions on the dialog.
                if (this.InvokeRequired)
                {
                    // Invoke runs the update on the UI thread and waits for it to finish before
                    // the setter returns.
                    this.Invoke(operationToInvoke);
                }
                else
                {
                    operationToInvoke();
                }
            }
        }

        /// <summary>
        /// Same round-then-divide and marshalled-write pattern as EstimatedDelayInSeconds, applied
        /// to the second fixture-delay control.
        /// </summary>
        private double EstimatedDelay2InSeconds
        {
            get
            {
                HelperClass.PerformNeededRounding(EstimatedDelay2PE);
                return (Convert.ToDouble(EstimatedDelay2PE.Value)) / 1e12;
            }
            set
            {
                MethodInvoker operationToInvoke = delegate
                {
                    UpdateEstimatedDelayLengthText(EstimatedDelay2PE, value);
                };

                // Prevent race conditions on the dialog.
                if (this.InvokeRequired)
                {
                    this.Invoke(operationToInvoke);
                }
                else
                {
                    operationToInvoke();
                }
            }
        }

        /// <summary>
        /// Picosecond control for the first central-fixture port side, whose caption
        /// SetReflectivePort sets for Standard2x1.
        /// </summary>
        private double CentralFixtureFirstPortLocationDelayInSeconds
        {
            get
            {
                HelperClass.PerformNeededRounding(CentralFixtureFirstPortLocationDelayPE);
                return (Convert.ToDouble(CentralFixtureFirstPortLocationDelayPE.Value)) / 1e12;
            }
            set
            {
                MethodInvoker operationToInvoke = delegate
                {
                    UpdateEstimatedDelayLengthText(CentralFixtureFirstPortLocationDelayPE, value);
                };

                // Prevent race conditions on the dialog.
                if (this.InvokeRequired)
                {
                    this.Invoke(operationToInvoke);
                }
                else
                {
                    operationToInvoke();
                }
            }
        }

        /// <summary>
        /// Picosecond control for the second central-fixture port side, handled the same way.
        /// </summary>
        private double CentralFixtureSecondPortLocationDelayInSeconds
        {
            get
            {
                HelperClass.PerformNeededRounding(CentralFixtureSecondPortLocationDelayPE);
                return (Convert.ToDouble(CentralFixtureSecondPortLocationDelayPE.Value)) / 1e12;
            }
            set
            {
                MethodInvoker operationToInvoke = delegate
                {
                    UpdateEstimatedDelayLengthText(CentralFixtureSecondPortLocationDelayPE, value);
                };

                // Prevent race conditions on the dialog.
                if (this.InvokeRequired)
                {
                    this.Invoke(operationToInvoke);
                }
                else
                {
                    operationToInvoke();
                }
            }
        }

        /// <summary>
        /// Third central-fixture delay, converted between picoseconds and seconds like the others.
        /// </summary>
        private double CentralFixtureThirdPortLocationDelayInSeconds
        {
            get
            {
                HelperClass.PerformNeededRounding(CentralFixtureThirdPortLocationDelayPE);
                return (Convert.ToDouble(CentralFixtureThirdPortLocationDelayPE.Value)) / 1e12;
            }
            set
            {
                MethodInvoker operationToInvoke = delegate
                {
                    UpdateEstimatedDelayLengthText(CentralFixtureThirdPortLocationDelayPE, value);
                };

                // Prevent race conditions on the dialog.
                if (this.InvokeRequired)
                {
                    this.Invoke(operationToInvoke);
                }
                else
                {
                    operationToInvoke();
                }
            }
        }

        /// <summary>
        /// Fourth central-fixture delay, converted between picoseconds and seconds like the others.
        /// </summary>
        private double CentralFixtureFourthPortLocationDelayInSeconds
        {
            get
            {
                HelperClass.PerformNeededRounding(CentralFixtureFourthPortLocationDelayPE);
                return (Convert.ToDouble(CentralFixtureFourthPortLocationDelayPE.Value)) / 1e12;
            }
            set
            {
                MethodInvoker operationToInvoke = delegate
                {
                    UpdateEstimatedDelayLengthText(CentralFixtureFourthPortLocationDelayPE, value);
                };

                // Prevent race conditions on the dialog.
                if (this.InvokeRequired)
                {
                    this.Invoke(operationToInvoke);
                }
                else
                {
                    operationToInvoke();
                }
            }
        }

        #endregion Delay Control

        #region Holders

        /// <summary>
        /// Plain holder. Setting it refreshes no controls, so it must be set before DominantPaths,
        /// TransmissivePort or UpdateMixedModeRelatedItems, all of which branch on the field.
        /// </summary>
        private MTEnum.PhaseLocalizedNtwkExtractionType ExtractionType
        {
            get { return extractionType; }
            set { extractionType = value; }
        }

        /// <summary>
        /// Plain holder for the extraction status; no controls change when it is set.
        /// </summary>
        private MTEnum.NtwkExtractionStatus ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        #endregion Holders
    }
}
