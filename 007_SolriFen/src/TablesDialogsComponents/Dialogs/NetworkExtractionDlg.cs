/*
 * Lays out a network extraction dialog according to the chosen extraction type. It passes the
 * selected cal files, ports, match option and estimated lengths to the calibrator's network
 * extraction object, then lets the user pick and save the resulting S2P or S4P files. When the
 * dialog turns visible with channels present, SubscribeEvents takes the active channel's
 * calibrator and calls updateBaseLocalVariables to rebuild the title, instructions and panels from
 * ExtractionType. The extraction button stores the returned status in ErrMsg for
 * UpdateStatusLabel, and ReadyForSaving swaps in the save panel, whose button saves and closes the
 * dialog on success. SetExtractionType must run before the dialog is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class NetworkExtractionDlg : BaseDialogControl
    {
        #region Member_Variables
        /// <summary>
        /// Created once in the constructor and reused for every inner and outer cal browse, so an
        /// InitialDirectory set by GetPathName stays in place between browses.
        /// </summary>
        private OpenFileDialog recallDialog;
        /// <summary>
        /// Shared by GetSaveS2PPathName and GetSaveS4PPathName; each call resets the title, filter
        /// and start folder before showing it, so neither leaves settings behind for the other.
        /// </summary>
        private SaveFileDialog saveDialog;
        /// <summary>
        /// Backing field for InnerFilePathName; it is an empty string until a file is browsed or a
        /// path is reloaded from the extraction object in updateBaseLocalVariables.
        /// </summary>
        private string innerFilePathName = "";
        /// <summary>
        /// Backing field for OuterFilePathName, filled the same way as the inner path.
        /// </summary>
        private string outerFilePathName = "";
        /// <summary>
        /// Calibrator of the active channel, assigned in SubscribeEvents; it stays null until the
        /// dialog has been made visible with channels present, and every extraction or save call
        /// reads through it.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = null;
        /// <summary>
        /// Status returned by the last extraction or save call; UpdateStatusLabel reads it to
        /// choose the status text, its colour, any message box and whether to switch panels or
        /// close.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus errMsg;
        /// <summary>
        /// Shortcut to the calibrator's extraction object; because it dereferences MTcalibrator, it
        /// can only be used after SubscribeEvents has set that property.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.INetworkExtraction NtwkExtraction
        {
            get { return this.MTcalibrator.NtwkExtraction; }
        }

        /// <summary>
        /// Only changes the stored type; title, instructions and panels follow it on the next
        /// visibility change, when SubscribeEvents calls updateBaseLocalVariables.
        /// </summary>
        internal void SetExtractionType(AC_MiddleTierPublic.MTEnum.NtwkExtractionType type)
        {
            this.ExtractionType = type;
        }

        /// <summary>
        /// Builds the instruction text shared by Type A and ExtractTypeD2 (shown as Type E);
        /// updateInstruction appends the result to the read-only instruction box after clearing it.
        /// </summary>
        private System.Text.StringBuilder GetTypeAEInstruction()
        {
            StringBuilder instructions = new StringBuilder("");
            instructions.AppendLine("Network Extraction provides the means of generating SnP files of networks.  The generated files can than be embedded or de-embedded.  Based on the type of extraction chosen, multiple SnP files may be generated, as shown in the graphics for each extraction type.  Port Swapping can be performed in the Embedding/De-embedding menus.");
            instructions.AppendLine();
            // States the conditions the cal files must meet; when the extraction object rejects
            // them, the status comes back through ErrMsg and UpdateStatusLabel shows the matching
            // failure.
            instructions.AppendLine("All calibration files must be Full cals, of the same Cal type, and over the same exact frequency points.");
            instructions.AppendLine();
            instructions.AppendLine();
            instructions.AppendLine("Instructions:");
            instructions.AppendLine("1) Select \"Browse\" to select the appropriate cal file/s.");
            instructions.AppendLine("2) Select \"Perform Network Extraction\" to perform the extraction.");
            instructions.AppendLine("3) If the extraction is successfull, follow the prompt to save the generated SnP files/s.");
            return instructions;
        }

        /// <summary>
        /// Type C text; it matches the Type A text except for step 1, which tells the user which
        /// cal is the inner file and which is the outer file.
        /// </summary>
        private System.Text.StringBuilder GetTypeCInstruction()
        {
            StringBuilder instructions = new StringBuilder("");
            instructions.AppendLine("Network Extraction provides the means of generating SnP files of networks.  The generated files can than be embedded or de-embedded.  Based on the type of extraction chosen, multiple SnP files may be generated, as shown in the graphics for each extraction type.  Port Swapping can be performed in the Embedding/De-embedding menus.");
            instructions.AppendLine();
            instructions.AppendLine("All calibration files must be Full cals, of the same Cal type, and over the same exact frequency points.");
            instructions.AppendLine();
            instructions.AppendLine();
            instructions.AppendLine("Instructions:");
            instructions.AppendLine("1) Select \"Browse\" to select the appropriate cal file/s. Note CalA is the inner file and CalB is the outer file.");
            instructions.AppendLine("2) Select \"Perform Network Extraction\" to perform the extraction.");
            instructions.AppendLine("3) If the extraction is successfull, follow the prompt to save the generated SnP files/s.");
            return instructions;
        }

        /// <summary>
        /// Type B text, which replaces the general cal rules with the shared test port and one-port
        /// rule for cal b.
        /// </summary>
        private StringBuilder GetTypeBInstruction()
        {
            StringBuilder instructions = new StringBuilder("");
            instructions.AppendLine("Network Extraction provides the means of generating SnP files of networks.  The generated files can than be embedded or de-embedded.  Based on the type of extraction chosen, multiple SnP files may be generated, as shown in the graphics for eacht extraction type.  Port Swapping can be performed in the Embedding/De-embedding menus.");
            instructions.AppendLine();
            instructions.AppendLine("Cal a and b must share a common test port.  Cal b in this extraction type must only be a full 1-port cal, which is ideal if a Thru is not available.  Both cals must have the exact same frequency points.");
            instructions.AppendLine();
            instructions.AppendLine();
            instructions.AppendLine("Instructions:");
            instructions.AppendLine("1) Select \"Browse\" to select the appropriate cal file/s.");
            instructions.AppendLine("2) Select \"Perform Network Extraction\" to perform the extraction.");
            instructions.AppendLine("3) If the extraction is successfull, follow the prompt to save the generated SnP files/s.");
            return instructions;
        }

        /// <summary>
        /// Gets the extract instruction for type type d f or g.
        /// </summary>
        /// <returns></returns>
        private StringBuilder GetTypeDFGInstruction()
        {
            // Used for D, F and G, which take no cal file paths; the text points the user at the
            // active calibration and at the zero-match check box shown in zeroMatchPanel.
            StringBuilder instructions = new StringBuilder("");
            instructions.AppendLine("Network Extraction provides the means of generating SnP files of networks.  The generated files can than be embedded or de-embedded.  Based on the type of extraction chosen, multiple SnP files may be generated, as shown in the graphics for eacht extraction type.  Port Swapping can be performed in the Embedding/De-embedding menus.");
            instructions.AppendLine();
            instructions.AppendLine("These extraction types are for cases where an inner-cal is not possible.  The network measured is assumed symmetrical, and  SnP files generated using Divide by 2 schemes.  An option is given to zero-out the match terms instead of fully allocating them to the outer-ports.");
            instructions.AppendLine();
            instructions.AppendLine();
            instructions.AppendLine("Instructions:");
            instructions.AppendLine("1) Make sure the appropriate calibration is active.");
            instructions.AppendLine("2) Zero-out the match terms if needed.");
            instructions.AppendLine("3) Connect the network and select \"Perform Network Extraction\" to perform the extraction.");
            instructions.AppendLine("4) If the extraction is successfull, follow the prompt to save the generated SnP files/s.");
            return instructions;
        }

        /// <summary>
        /// Updates to title of the control.
        /// </summary>
        private void updateTitle()
        {
            // The caption always starts with this prefix and gets a bracketed suffix per type;
            // ExtractTypeD2 is labelled Type E, and a value outside the listed cases leaves only
            // the prefix.
            string Title = "Network Extraction ";
            switch (this.ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                    Title += "[Extract one 2-port network(Type A)]";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                    Title += "[Extract one 2-port network(Type B)]";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                    Title += "[Extract two 2-port network(Type C)]";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                    Title += "[Extract two 2-port network(Type D)]";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                    Title += "[Extract four 2-port network(Type E)]";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                    Title += "[Extract four 2-port network(Type F)]";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                    Title += "[Extract four 2-port network(Type G)]";
                    break;
            }
            this.Text = Title;
        }

        /// <summary>
        /// Sets the visibility of the estimated lengths panels based on the type of extraction used.
        /// </summary>
        private void SetEstimatedLengthVisibleItems()
        {
            // Decides which of the four estimated-length inputs appear. A, B, C, D and G show one,
            // F shows two and ExtractTypeD2 shows all four. For C the group is shown but disabled,
            // so its length cannot be edited, which fits HandleTypeC passing no length. Only G
            // shows the DUT path group. An unlisted type changes nothing.
            switch (this.ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = false;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;
                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = false;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;
                    estimatedLengthsGrpBox.Enabled = false;
                    estimatedLengthsGrpBox.Visible = true;
                    selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = true;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;
                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = true;
                    port3EstimatedLengthPanel.Visible = true;
                    port4EstimatedLengthPanel.Visible = true;
                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                    port1EstimatedLengthPanel.Visible = true;
                    port2EstimatedLengthPanel.Visible = false;
                    port3EstimatedLengthPanel.Visible = false;
                    port4EstimatedLengthPanel.Visible = false;
                    estimatedLengthsGrpBox.Enabled = true;
                    estimatedLengthsGrpBox.Visible = true;
                    selectDUTPortTypeGGrpBox.Visible = true;
                    break;

            }
        }

        /// <summary>
        /// Updates the estimated lenghth string based on the type of extraction.
        /// </summary>
        private void updateEstimatedLenghthString()
        {
            // Relabels the length inputs per type. For F, "&&" in a WinForms label displays one
            // ampersand, so the first label reads "Port1&3 Length(ps)". ExtractTypeD2 is not
            // listed and takes the default branch, which only renames the first label.
            switch (this.ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                    port1EstimatedLengthPanelLO.Text = "Estimated Length(ps)";
                    port2EstimatedLengthLO.Text = "Port2 Estimated Length(ps)";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                    port1EstimatedLengthPanelLO.Text = "Port1&&3 Length(ps)";
                    port2EstimatedLengthLO.Text = "Port2&&4 Length(ps)";
                    break;
                default:
                    port1EstimatedLengthPanelLO.Text = "Port1 Estimated Length(ps)";
                    break;
            }
        }

        /// <summary>
        /// Sets the port selection visible items.
        /// </summary>
        private void SetPortSelectionVisible()
        {
            // With the external ports test set on, the port panel appears for B as a single-port
            // choice and for C and D as a port-pair choice, and stays hidden for the other types.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                switch (this.ExtractionType)
                {
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                        portSelectionPanel.Visible = false;
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                        portSelectionPanel.Visible = true;
                        selectPortGrpBox.Visible = true;
                        portPairSelectionGrpBox.Visible = false;
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                        portSelectionPanel.Visible = true;
                        selectPortGrpBox.Visible = false;
                        portPairSelectionGrpBox.Visible = true;
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                        portSelectionPanel.Visible = true;
                        portPairSelectionGrpBox.Visible = true;
                        selectPortGrpBox.Visible = false;
                        break;
                    default:
                        portSelectionPanel.Visible = false;
                        break;
                }
            }
            else
            {
                // Without the external test set, only Type B shows the panel, and ports 3 and 4
                // are hidden so only ports 1 or 2 can be picked.
                if (this.ExtractionType == AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB)
                {
                    portSelectionPanel.Visible = true;
                    selectPortGrpBox.Visible = true;
                    portPairSelectionGrpBox.Visible = false;
                    port3.Visible = false;
                    port4.Visible = false;
                }
                else
                {
                    portSelectionPanel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Makes visible appropriate items.
        /// </summary>
        private void SetVisibleItems()
        {
            // Picks one of two alternative file-selection layouts per cal. Type A uses the panels
            // with "Network @ Port" selectors, while B, C and ExtractTypeD2 use the plain ones. D,
            // F and G replace file selection with zeroMatchPanel. Both layouts feed the same path
            // properties, which is why those setters write two text boxes each.
            switch (this.ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                    calAFileSelectionWNtwPort.Visible = true;
                    calAFileSelection.Visible = false;
                    calBFileSelectionWNtwPort.Visible = true;
                    calBFileSelection.Visible = false;
                    fileSelectionPanel.Visible = true;
                    zeroMatchPanel.Visible = false;
                    port3S2pFileGrpBox.Visible = false;
                    port4S2pFileGrpBox.Visible = false;
                    // For Type A the port 3 and 4 selectors of both cals appear only with the
                    // external ports test set on, so otherwise the network port is limited to 1 or
                    // 2.
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        calAPort3Sel.Visible = true;
                        calAPort4Sel.Visible = true;
                        calBPort3Sel.Visible = true;
                        calBPort4Sel.Visible = true;
                    }
                    else
                    {
                        calAPort3Sel.Visible = false;
                        calAPort4Sel.Visible = false;
                        calBPort3Sel.Visible = false;
                        calBPort4Sel.Visible = false;
                    }
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                    calAFileSelectionWNtwPort.Visible = false;
                    calAFileSelection.Visible = true;
                    calBFileSelectionWNtwPort.Visible = false;
                    calBFileSelection.Visible = true;
                    fileSelectionPanel.Visible = true;
                    zeroMatchPanel.Visible = false;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                    calAFileSelectionWNtwPort.Visible = false;
                    calAFileSelection.Visible = false;
                    calBFileSelectionWNtwPort.Visible = false;
                    calBFileSelection.Visible = false;
                    fileSelectionPanel.Visible = false;
                    zeroMatchPanel.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                    calAFileSelectionWNtwPort.Visible = false;
                    calAFileSelection.Visible = false;
                    calBFileSelectionWNtwPort.Visible = false;
                    calBFileSelection.Visible = false;
                    fileSelectionPanel.Visible = false;
                    zeroMatchPanel.Visible = true;
                    this.selectDUTPortTypeGGrpBox.Visible = true;
                    break;
                // For a type outside the listed cases, both network-port selector groups are
                // hidden and the file-selection panel stays visible.
                default:
                    calBNtwkPortGrpBox.Visible = false;
                    calANtwkPortGrpBox.Visible = false;
                    fileSelectionPanel.Visible = true;
                    zeroMatchPanel.Visible = false;
                    this.selectDUTPortTypeGGrpBox.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Updates the instruction based on the type of extraction chosen.
        /// </summary>
        private void updateInstruction()
        {
            // Clears the box first so switching type never leaves old text behind. A and
            // ExtractTypeD2 share one text, and D, F and G share another.
            System.Text.StringBuilder instructions = null;
            this.instrTxtBox.Clear();
            switch (this.ExtractionType)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                    instructions = GetTypeAEInstruction();
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                    instructions = GetTypeBInstruction();
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                    instructions = GetTypeCInstruction();
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                    instructions = GetTypeDFGInstruction();
                    break;
            }
            this.instrTxtBox.AppendText(instructions.ToString());
        }

        /// <summary>
        /// Updates the port selection.
        /// </summary>
        /// <param name="port">The port.</param>
        private void updatePortSelection(AC_MiddleTierPublic.MTEnum.TransmissionPort port)
        {
            // Mirrors a stored transmission port into three selector groups at once: the cal A
            // port, the cal B port and the port-pair button. For example, TransmitPort23 checks
            // cal A port 2, cal B port 3 and the "2,3" pair. TransmitPort35 is handled like
            // TransmitPort12, and other values change nothing. Radio buttons in one group uncheck
            // their siblings automatically.
            switch (port)
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort12:
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort35:
                    calAPort1Sel.Checked = true;
                    calBPort2Sel.Checked = true;
                    port12.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort13:
                    calAPort1Sel.Checked = true;
                    calBPort3Sel.Checked = true;
                    port13.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort14:
                    calAPort1Sel.Checked = true;
                    calBPort4Sel.Checked = true;
                    port14.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort23:
                    calAPort2Sel.Checked = true;
                    calBPort3Sel.Checked = true;
                    port23.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort24:
                    calAPort2Sel.Checked = true;
                    calBPort4Sel.Checked = true;
                    port24.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort34:
                    calAPort3Sel.Checked = true;
                    calBPort4Sel.Checked = true;
                    port34.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Updates the base local variables.
        /// </summary>
        protected new void updateBaseLocalVariables()
        {
            // Hides the base member with new rather than overriding it, so it only runs when
            // called through this class, as SubscribeEvents does. Layout steps come first, then
            // the stored port, input paths and output names are read from the extraction object.
            // Any exception is logged and the remaining steps are skipped.
            try
            {
                this.updateTitle();
                this.updateInstruction();
                this.SetVisibleItems();
                this.SetPortSelectionVisible();
                this.SetEstimatedLengthVisibleItems();
                this.updateEstimatedLenghthString();
                // Reads through NtwkExtraction, which needs MTcalibrator to have been set just
                // before in SubscribeEvents.
                this.updatePortSelection(this.NtwkExtraction.SelectedPort);
                // Assigning through the properties rather than the fields writes each path into
                // both the port-selector and the plain-layout text boxes.
                this.InnerFilePathName = this.NtwkExtraction.InnerFilePathName;
                this.OuterFilePathName = this.NtwkExtraction.OuterFilePathName;
                // Restores earlier output names for the current type: G reads S4PPaths and the
                // others read S2PPaths. Each branch copies only when the list holds more than two
                // entries; otherwise the output names keep their current values. For example, with
                // three S2P paths under Type C, entries 0 and 1 become PortX and PortY.
                switch (this.extractionType)
                {
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                        if (this.NtwkExtraction.S4PPaths.Count > 2)
                        {
                            this.PortXFileName = this.NtwkExtraction.S4PPaths[0];
                            this.PortYFileName = this.NtwkExtraction.S4PPaths[1];
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                        if (this.NtwkExtraction.S2PPaths.Count > 2)
                        {
                            this.PortXFileName = this.NtwkExtraction.S2PPaths[0];
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                        if (this.NtwkExtraction.S2PPaths.Count > 2)
                        {
                            this.PortXFileName = this.NtwkExtraction.S2PPaths[0];
                            this.PortYFileName = this.NtwkExtraction.S2PPaths[1];
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                        if (this.NtwkExtraction.S2PPaths.Count > 2)
                        {
                            this.PortXFileName = this.NtwkExtraction.S2PPaths[0];
                            this.PortYFileName = this.NtwkExtraction.S2PPaths[1];
                            this.PortWFileName = this.NtwkExtraction.S2PPaths[2];
                            this.PortZFileName = this.NtwkExtraction.S2PPaths[3];
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged; the dialog stays open with whatever layout steps
                // completed before it.
                WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of NetworkExtractionDlg.", ex);
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        /// <param name="subscribe">if set to <c>true</c> [subscribe].</param>
        protected void SubscribeEvents(bool subscribe)
        {
            // The true branch runs each time the dialog becomes visible. It clears the status
            // text, takes the active channel's application and calibrator, starts on the extract
            // panel with the save panel hidden, and then rebuilds everything. The false branch,
            // for hiding, does nothing.
            if (subscribe)
            {
                this.toolStripStatusLabel.Text = " ";
                CurrentApp = this.Channels.ActiveChannel.CurrentApplication;
                // Must come before updateBaseLocalVariables, since NtwkExtraction and the Handle
                // methods all read through MTcalibrator.
                this.MTcalibrator = this.Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                extractPanel.Visible = true;
                savePanel.Visible = false;
                this.updateBaseLocalVariables();
            }
            else
            {
            }
        }

        #endregion Member_Variables
        #region Properties

        /// <summary>
        /// Defaults to ExtractTypeC, so a dialog shown without SetExtractionType lays itself out
        /// for Type C.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionType extractionType = AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC;
        /// <summary>
        /// Private wrapper over extractionType. Some methods use the property and others read the
        /// field directly; both always give the same value because the setter does nothing else.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionType ExtractionType
        {
            get { return this.extractionType; }
            set { this.extractionType = value; }
        }

        /// <summary>
        /// Gets or sets the MTcalibrator.
        /// </summary>
        /// <value>The MTcalibrator.</value>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTcalibrator
        {
            // Plain accessor over calibrator with no null check; every extraction and save call
            // goes through it.
            get { return calibrator; }
            set { calibrator = value; }
        }

        /// <summary>
        /// Gets or sets the outer file path name.
        /// </summary>
        /// <value>The outer file path name.</value>
        private string OuterFilePathName
        {
            get { return this.outerFilePathName; }
            set
            {
                // Keeps the field and two read-only text boxes in step: outerFileText in the
                // port-selector layout and outerFileTextAlt in the plain layout, both placed in
                // the "Cal A" group box.
                this.outerFilePathName = value;
                outerFileText.Text = outerFileTextAlt.Text =  this.outerFilePathName;
            }
        }

        /// <summary>
        /// Gets or sets the inner file path name.
        /// </summary>
        /// <value>The inner file path name.</value>
        private string InnerFilePathName
        {
            get { return this.innerFilePathName; }
            set
            {
                // Same as the outer path, for innerFileText and innerFileTextAlt in the "Cal B"
                // group box; the value is passed to the A, B, C and ExtractTypeD2 extraction
                // calls.
                this.innerFilePathName = value;
                innerFileText.Text = innerFileTextAlt.Text = this.innerFilePathName;
            }
        }

        /// <summary>
        /// First output file name, shown in port1FileText and passed as the first argument to every
        /// save call; for A and B it is the only output file.
        /// </summary>
        private string portXFileName = "";
        private string PortXFileName
        {
            get { return this.portXFileName; }
            set
            {
                this.portXFileName = value;
                port1FileText.Text = this.portXFileName;
            }
        }

        /// <summary>
        /// Gets or sets the path name.
        /// </summary>
        /// <value>The path name.</value>
        private string portYFileName = "";
        /// <summary>
        /// Second output name, shown in port2FileText; the save calls for C, D, ExtractTypeD2, F
        /// and G use it.
        /// </summary>
        private string PortYFileName
        {
            get { return this.portYFileName; }
            set
            {
                this.portYFileName = value;
                port2FileText.Text = this.portYFileName;
            }
        }

        /// <summary>
        /// Third output name, shown in port3FileText; only the ExtractTypeD2 and F save call uses
        /// it.
        /// </summary>
        private string portWFileName = "";
        private string PortWFileName
        {
            get { return this.portWFileName; }
            set
            {
                this.portWFileName = value;
                port3FileText.Text = this.portWFileName;
            }
        }

        /// <summary>
        /// Fourth output name, shown in port4FileText; like the third, only the ExtractTypeD2 and F
        /// save call uses it.
        /// </summary>
        private string portZFileName = "";
        private string PortZFileName
        {
            get { return this.portZFileName; }
            set
            {
                this.portZFileName = value;
                port4FileText.Text = this.portZFileName;
            }
        }

        /// <summary>
        /// Gets the data path.
        /// </summary>
        /// <value>The data path.</value>
        private string DataPath
        {
            // Start folder for all browse and save dialogs: the system's default data path with
            // "\Data" appended. It is recomputed on every read, so it follows any change to the
            // system path.
            get { return this.SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// Gets the save S2P path name.
        /// </summary>
        /// <returns></returns>
        private string GetSaveS2PPathName()
        {
            // Returns the chosen path, or null on cancel or error. The folder is created first so
            // the dialog can open in it. The on-screen keyboard is shown for typing a name and
            // closed in finally, even after a cancel or an exception. RestoreDirectory restores
            // the process's current directory after the dialog closes.
            string pathName = null;
            try
            {
                if (!Directory.Exists(this.DataPath)) Directory.CreateDirectory(this.DataPath);
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();  
                saveDialog.Title = "Save S2P File As";
                saveDialog.InitialDirectory = this.DataPath;
                saveDialog.Filter = "(S2P Files)(*.s2p)|*.s2p";
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = saveDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Error in selection s2p file.", ex);
            }
            finally { SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard(); }
            return pathName;
        }

        /// <summary>
        /// Gets the save S4P path name.
        /// </summary>
        /// <returns></returns>
        private string GetSaveS4PPathName()
        {
            // Same flow as GetSaveS2PPathName but with the S4P title and filter; only Type G
            // reaches it through GetAppropriatePathName.
            string pathName = null;
            try
            {
                if (!Directory.Exists(this.DataPath)) Directory.CreateDirectory(this.DataPath);
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();  
                saveDialog.Title = "Save S4P File As";
                saveDialog.InitialDirectory = this.DataPath;
                saveDialog.Filter = "(S4P Files)(*.s4p)|*.s4p";
                saveDialog.FilterIndex = 1;
                saveDialog.RestoreDirectory = true;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = saveDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Error in selection s4p file.", ex);
            }
            finally { SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard(); }
            return pathName;
        }

        /// <summary>
        /// Gets the path to the file.
        /// </summary>
        /// <returns></returns>
        private string GetPathName()
        {
            // Browses for a .chx channel setup and cal file and returns its path, or null on
            // cancel or error. The browse handlers store that directly, so cancelling clears the
            // stored path. InitialDirectory is set to DataPath only while it is still empty, so
            // after the first browse the stored value is kept.
            string Filename = null;
            try
            {
                if (!Directory.Exists(this.DataPath))
                    Directory.CreateDirectory(this.DataPath);

                if (recallDialog.InitialDirectory == "")
                    recallDialog.InitialDirectory = this.DataPath;

                recallDialog.Title = "Select File";
                recallDialog.Filter = "(Channel Setup & Cal)(*.chx)|*.chx";
                recallDialog.FilterIndex = 1;
                recallDialog.RestoreDirectory = true;
                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    Filename = recallDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Error in getting cal files.", ex);
            }
            return Filename;
        }

        /// <summary>
        /// Also wired to the save panel's "Close" button (button1), so both panels close the dialog
        /// through the same handler.
        /// </summary>
        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the save panel.
        /// </summary>
        private void HandleSavePanel()
        {
            // Configures the output rows for the current type before swapping panels, so the save
            // panel appears ready. Both panels fill contentPanel, so hiding the extract panel
            // reveals the save panel in the same area.
            this.updateSavePanelString();
            this.savePanel.Visible = true;
            this.extractPanel.Visible = false;
        }

        /// <summary>
        /// Updates the error label.
        /// </summary>
        private void UpdateStatusLabel()
        {
            // Turns ErrMsg into status text, a colour and, for most failures, a message box.
            // ReadyForSaving hands off to the save panel, and SaveFileCompleted closes the dialog
            // after confirming. A status not listed leaves the label as it was. Every path ends by
            // re-enabling the dialog, which the click handlers had disabled.
            switch (this.ErrMsg)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.ExceptionCaughtInCalculationFailed:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.ReadyForSaving:
                    this.toolStripStatusLabel.ForeColor = Color.Green;
                    this.toolStripStatusLabel.Text = "Save File In Progress.";
                    this.HandleSavePanel();
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.SaveFileCompleted:
                    this.toolStripStatusLabel.ForeColor = Color.Green;
                    this.toolStripStatusLabel.Text = "Save File Completed Successfully.";
                    MessageBox.Show(this, "File(s) saved successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.NotReadyForSvaed:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Not all file saved, missing file name.";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.OneOrMoreFileNameIsEmptyString:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.InvalidFileConnection:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "File is Invalid.";
                    MessageBox.Show(this, "File is Invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.FileFrequenciesDoesNotMatch:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Frequencies does not match.";
                    MessageBox.Show(this, "Frequencies must match for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.WrongCalType:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Wrong cal Type, must have same caltype for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // The WrongCalFile box depends on the type. G, F and ExtractTypeD2 ask for a full
                // four-port cal, and B states the one-port rule for cal B. C, D and any other type
                // ask for a two- to four-port cal.
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.WrongCalFile:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";
                    switch (this.extractionType)
                    {
                        case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                        case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                        case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                            MessageBox.Show(this, "Wrong cal Type, must be full 4 port cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                            MessageBox.Show(this, "Wrong cal Type, calB must be full 1 port cal and calA must be full 1-, 2-,3- or 4- port cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                        case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                        default:
                            MessageBox.Show(this, "Wrong cal Type, must be full 2-,3- or 4- port cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.FileDoNotExist:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "File does not exist.";
                    MessageBox.Show(this, "Must have valid cal in file.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.WrongPortSelected:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid port selection.";
                    MessageBox.Show(this, "Port done in cal does not match selection.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.NoCalExist:
                    this.toolStripStatusLabel.ForeColor = Color.Red;
                    this.toolStripStatusLabel.Text = "Cal is needed for this extraction Type.";
                    MessageBox.Show(this, "Cal is needed for this extraction Type. Ensure calibration exist and is active.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // Re-enables the input that the extraction or save handler disabled before its
            // blocking call; Invalidate then repaints with the new status.
            this.Enabled = true;
            this.Invalidate();
        }


        /// <summary>
        /// Handles the type A.
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus HandleTypeA()
        {
            // Reads the network port of each cal from its radio group, the first checked button
            // winning; if none in a group is checked, the chain falls through to port 4. The "Cal
            // A" selectors give the inner port and the "Cal B" selectors the outer port, and the
            // initial values are always overwritten.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum innerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port1;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum outerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port2;
            if (calAPort1Sel.Checked) innerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port1;
            else if (calAPort2Sel.Checked) innerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port2;
            else if (calAPort3Sel.Checked) innerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port3;
            else innerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port4;

            if (calBPort1Sel.Checked) outerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port1;
            else if (calBPort2Sel.Checked) outerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port2;
            else if (calBPort3Sel.Checked) outerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port3;
            else outerCalPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port4;

            // Converts the numeric box from picoseconds to seconds: 50 ps gives 50 / 10^12 = 5e-11
            // s. The box allows three decimals and a maximum of 100000000, so the result lies
            // between 0 and 1e-4 s in steps of 1e-15 s.
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.
            // Returns the status unchanged; performNtwkExtractionBtn_Click stores it in ErrMsg for
            // UpdateStatusLabel.
            return this.MTcalibrator.NtwkExtraction.PerformTypeAExtraction(this.InnerFilePathName, this.OuterFilePathName, innerCalPortSelection, outerCalPortSelection, estimatedLength);
        }

        /// <summary>
        /// Handles the type B.
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus HandleTypeB()
        {
            // Same picosecond-to-second conversion as Type A, using the first length input.
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.
            // The shared test port comes from the single-port group; if none is checked, it stays
            // port 1.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum testPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port1;
            if (this.port1.Checked) testPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port1;
            else if (this.port2.Checked) testPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port2;
            else if (this.port3.Checked) testPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port3;
            else if (this.port4.Checked) testPortSelection = AC_MiddleTierPublic.MTEnum.PortNumberEnum.port4;
            return this.MTcalibrator.NtwkExtraction.PerformTypeBExtraction(this.InnerFilePathName, this.OuterFilePathName, testPortSelection, estimatedLength);
        }

        /// <summary>
        /// Handles the type C.
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus HandleTypeC()
        {
            // Turns the checked port-pair button into a TransmissionPort, staying TransmitPort12
            // if none is checked. Type C passes both cal paths and the pair but no length, which
            // fits its disabled length group.
            AC_MiddleTierPublic.MTEnum.TransmissionPort portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort12;
            if (port12.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort12;
            else if (port13.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort13;
            else if (port14.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort14;
            else if (port23.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort23;
            else if (port24.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort24;
            else if (port34.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort34;
            return this.MTcalibrator.NtwkExtraction.PerformTypeCExtraction(this.InnerFilePathName, this.OuterFilePathName, portSelection);
        }

        /// <summary>
        /// Handles the type D.
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus HandleTypeD()
        {
            // Same port-pair reading as Type C. Type D passes no file paths, only the zero-match
            // flag, one converted length and the pair.
            AC_MiddleTierPublic.MTEnum.TransmissionPort portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort12;
            if (port12.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort12;
            else if (port13.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort13;
            else if (port14.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort14;
            else if (port23.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort23;
            else if (port24.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort24;
            else if (port34.Checked) portSelection = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort34;

            bool zeroMatch = false;
            if (this.zeroMatchCheckBox.Checked) zeroMatch = true;
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.

            return this.MTcalibrator.NtwkExtraction.PerformTypeDExtraction(zeroMatch, estimatedLength, portSelection);
        }

        /// <summary>
        /// Handletypes the E.
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus HandletypeE()
        {
            // ExtractTypeD2, shown as Type E, sends both cal paths and four lengths, each
            // converted from ps to s; all four length inputs are visible only for this type.
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.
            double estimatedLength2 = Convert.ToDouble(this.port2EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.
            double estimatedLength3 = Convert.ToDouble(this.port3EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.
            double estimatedLength4 = Convert.ToDouble(this.port4EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.

            return this.MTcalibrator.NtwkExtraction.PerformTypeEExtraction(this.InnerFilePathName, this.OuterFilePathName, estimatedLength, estimatedLength2, estimatedLength3, estimatedLength4);
        }

        /// <summary>
        /// Handles the type F.
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus HandleTypeF()
        {
            // F uses the first two length inputs, labelled for ports 1&3 and 2&4, together with
            // the zero-match flag, and passes no file paths.
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.
            double estimatedLength2 = Convert.ToDouble(this.port2EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.

            bool zeroMatch = false;
            if (this.zeroMatchCheckBox.Checked) zeroMatch = true;

            return this.MTcalibrator.NtwkExtraction.PerformTypeFExtraction(zeroMatch, estimatedLength, estimatedLength2);
        }

        /// <summary>
        /// Handles the type G.
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus HandleTypeG()
        {
            // G sends one length, the match flag and a DUT path pairing from three buttons; if
            // none is checked it stays TransmitPort13, the same as the "(1,3) and (2,4)" button
            // checked by default.
            double estimatedLength = Convert.ToDouble(this.port1EstimatedLengthPE.Value) / Math.Pow(10, 12); // pico Second.

            bool zeroMatch = false;
            if (this.zeroMatchCheckBox.Checked) zeroMatch = true;

            AC_MiddleTierPublic.MTEnum.TransmissionPort selectedDUTPortType = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort13;
            if (this.port12_34.Checked)
            {
                selectedDUTPortType = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort12;
            }
            else if (this.port13_24.Checked)
            {
                selectedDUTPortType = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort13;
            }
            else if (this.port14_23.Checked)
            {
                selectedDUTPortType = AC_MiddleTierPublic.MTEnum.TransmissionPort.TransmitPort14;
            }

            return this.MTcalibrator.NtwkExtraction.PerformTypeGExtraction(zeroMatch, estimatedLength, selectedDUTPortType);
        }

        #endregion Properties
        #region Private_Methods



        /// <summary>
        /// Handles the Click event of the performNtwkExtractionBtn control.
        /// Performs the ntwk extraction.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void performNtwkExtractionBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The status turns blue and the dialog is disabled before the blocking call, so
                // the inputs cannot change mid-calculation. If the type matches no case, ErrMsg
                // keeps the previous status and UpdateStatusLabel shows that again.
                this.toolStripStatusLabel.ForeColor = Color.Blue;
                this.toolStripStatusLabel.Text = "Please Wait, Ntwk Extraction calculation in Progress...";
                this.Enabled = false;
                switch (this.extractionType)
                {
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                        this.ErrMsg = this.HandleTypeA();
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                        this.ErrMsg = this.HandleTypeB();
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                        this.ErrMsg = HandleTypeC();
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                        this.ErrMsg = HandleTypeD();
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                        this.ErrMsg = HandletypeE();
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                        this.ErrMsg = HandleTypeF();
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                        this.ErrMsg = HandleTypeG();
                        break;
                }
                // Runs UpdateStatusLabel on the control's thread: through Invoke when called from
                // another thread, directly otherwise.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
            }

            catch (IOException err) //if something bad happens while writing the file
            {
                // An IOException shows its own message in a box. Both catch blocks re-enable the
                // dialog themselves because UpdateStatusLabel was not reached.
                this.Enabled = true;
                this.toolStripStatusLabel.ForeColor = Color.Red;
                this.toolStripStatusLabel.Text = "Ntwk Extraction failed.";
                MessageBox.Show(this, err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and reported only in the status bar, with no
                // message box.
                this.WriteErrorToEventLog(ex);
                this.Enabled = true;
                this.toolStripStatusLabel.ForeColor = Color.Red;
                this.toolStripStatusLabel.Text = "Ntwk Extraction failed.";
            }
            finally
            {
                // Set whether the extraction succeeded or failed, since it sits in finally.
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the performSaveBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void performSaveBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Picks the save call by how many files the type produces: one S2P for A and B,
                // two S2P for C and D, four S2P for ExtractTypeD2 and F, and two S4P for G. Names
                // never browsed are passed as they stand. Whatever status comes back is shown by
                // UpdateStatusLabel, and SaveFileCompleted closes the dialog.
                this.toolStripStatusLabel.ForeColor = Color.Blue;
                string s2pSaveMessage = "Please wait, saving s2p file...";
                string s4pSaveMessage = "Please wait, saving s4p file...";
                this.Enabled = false;
                switch (this.extractionType)
                {
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                        this.toolStripStatusLabel.Text = s2pSaveMessage;
                        this.ErrMsg = this.MTcalibrator.NtwkExtraction.SaveS2PFile(this.PortXFileName);
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                        this.toolStripStatusLabel.Text = s2pSaveMessage;
                        this.ErrMsg = this.MTcalibrator.NtwkExtraction.SaveS2PFiles(this.PortXFileName, this.PortYFileName);
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                        this.toolStripStatusLabel.Text = s2pSaveMessage;
                        this.ErrMsg = this.MTcalibrator.NtwkExtraction.SaveS2PFiles(this.PortXFileName, this.PortYFileName, this.PortWFileName, this.PortZFileName);
                        break;
                    case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                        this.toolStripStatusLabel.Text = s4pSaveMessage;
                        this.ErrMsg = this.MTcalibrator.NtwkExtraction.SaveS4PFiles(this.PortXFileName, this.PortYFileName);
                        break;
                }
                // Same thread hand-off as in the extraction handler.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();
            }
            catch (Exception ex)
            {
                // Unlike the extraction handler, every exception here is logged and also shown in
                // a message box, and the dialog is re-enabled.
                this.WriteErrorToEventLog(ex);
                this.Enabled = true;
                this.toolStripStatusLabel.ForeColor = Color.Red;
                this.toolStripStatusLabel.Text = "Save File failed.";
                MessageBox.Show(this, "File(s) could not be saved.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        /// <summary>
        /// Gets the appropriate path name.
        /// </summary>
        /// <returns></returns>
        private string GetAppropriatePathName()
        {
            // Returns "" for an unlisted type, otherwise the save dialog's result, which is null
            // on cancel. The browse handlers store that directly, so a cancelled browse clears a
            // name chosen earlier.
            string pathName = "";
            switch (this.extractionType)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                    pathName = GetSaveS2PPathName();
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                    pathName = GetSaveS4PPathName();
                    break;
            }
            return pathName;
        }

        /// <summary>
        /// Handles the Click event of the browsePortXBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browsePortXBtn_Click(object sender, System.EventArgs e)
        {
            // Clears the status text before browsing so an earlier save error does not stay next
            // to the new name.
            this.toolStripStatusLabel.Text = " ";
            this.PortXFileName = GetAppropriatePathName();
        }

        /// <summary>
        /// Handles the Click event of the browsePortYBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browsePortYBtn_Click(object sender, System.EventArgs e)
        {
            this.toolStripStatusLabel.Text = " ";
            this.PortYFileName = GetAppropriatePathName();
        }

        /// <summary>
        /// Handles the Click event of the browsePortWBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browsePortWBtn_Click(object sender, System.EventArgs e)
        {
            this.toolStripStatusLabel.Text = " ";
            this.PortWFileName = GetAppropriatePathName();
        }

        /// <summary>
        /// Handles the Click event of the browsePortZBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browsePortZBtn_Click(object sender, System.EventArgs e)
        {
            this.toolStripStatusLabel.Text = " ";
            this.PortZFileName = GetAppropriatePathName();
        }

        /// <summary>
        /// Handles the Click event of the browseOuterFileBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browseOuterFileBtn_Click(object sender, System.EventArgs e)
        {
            this.toolStripStatusLabel.Text = " ";
            // Wired to both outer browse buttons, browseOuterFileBtn and browseOuterFileBtnAlt, so
            // either layout updates the same path and both text boxes.
            this.OuterFilePathName = GetPathName();
        }

        /// <summary>
        /// Handles the Click event of the browseInnerFileBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browseInnerFileBtn_Click(object sender, System.EventArgs e)
        {
            this.toolStripStatusLabel.Text = " ";
            // Wired to both inner browse buttons in the same way, so either layout updates the
            // same inner path.
            this.InnerFilePathName = GetPathName();
        }

        /// <summary>
        /// Updates the save panel string.
        /// </summary>
        private void updateSavePanelString()
        {
            // Sets row labels, the title and which of the four output rows appear; rows 1 to 4
            // belong to PortX, PortY, PortW and PortZ. G relabels the first two rows for S4P and
            // hides rows 3 and 4. C and D also set the labels of rows 3 and 4, though those rows
            // stay hidden.
            switch (this.extractionType)
            {
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeA:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeB:
                    this.port1Label.Text = "S2P File: ";
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = false;
                    port3S2pFileGrpBox.Visible = false;
                    port4S2pFileGrpBox.Visible = false;
                    this.titleLbl.Text = "Save S2P files to the following selected files.";
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeC:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD:
                    this.port1Label.Text = "First port S2P: ";
                    port2FileLabel.Text = "Second port S2P: ";
                    port3FileLabel.Text = "Port 3 S2P: ";
                    port4FileLabel.Text = "Port 4 S2P: ";
                    this.titleLbl.Text = "Save S2P files to the following selected files.";
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = true;
                    port3S2pFileGrpBox.Visible = false;
                    port4S2pFileGrpBox.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeD2:
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeF:
                    this.port1Label.Text = "Port 1 S2P: ";
                    port2FileLabel.Text = "Port 2 S2P: ";
                    port3FileLabel.Text = "Port 3 S2P: ";
                    port4FileLabel.Text = "Port 4 S2P: ";
                    this.titleLbl.Text = "Save S2P files to the following selected files.";
                    port4S2pFileGrpBox.Visible = true;
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = true;
                    port3S2pFileGrpBox.Visible = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.NtwkExtractionType.ExtractTypeG:
                    this.port1Label.Text = "First port S4P: ";
                    port2FileLabel.Text = "Second port S4P: ";
                    this.titleLbl.Text = "Save S4P files to the following selected files.";
                    port4S2pFileGrpBox.Visible = false;
                    port1S2pFileGrpBox.Visible = true;
                    port2S2pFileGrpBox.Visible = true;
                    port3S2pFileGrpBox.Visible = false;
                    break;
            }
        }

        #endregion Private_Methods

        #region newWidgets
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// Written by nearly every handler: blue while work is in progress, green on success and
        /// red on failure.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Panel contentPanel;
        /// <summary>
        /// extractPanel and savePanel both fill contentPanel, and only one is visible at a time,
        /// switched by SubscribeEvents and HandleSavePanel.
        /// </summary>
        private System.Windows.Forms.Panel extractPanel;
        /// <summary>
        /// Read-only; updateInstruction replaces the designer's resource text with the text for the
        /// current type.
        /// </summary>
        private System.Windows.Forms.RichTextBox instrTxtBox;
        #endregion

        private System.Windows.Forms.TextBox innerFileText;
        private System.Windows.Forms.TextBox outerFileText;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button performNtwkExtractionBtn;
        private System.Windows.Forms.Button browseInnerFileBtn;
        private System.Windows.Forms.Button browseOuterFileBtn;
        private System.Windows.Forms.Panel savePanel;
        /// <summary>
        /// The save panel's "Close" button; it shares cancelBtn_Click with the extract panel's
        /// Close button.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button performSaveBtn;
        private System.Windows.Forms.Label port2FileLabel;
        private System.Windows.Forms.Label port1Label;
        private System.Windows.Forms.TextBox port2FileText;
        private System.Windows.Forms.TextBox port1FileText;
        private System.Windows.Forms.Button browsePortYBtn;
        private System.Windows.Forms.Button browsePortXBtn;
        private System.Windows.Forms.Label titleLbl;


        /// <summary>
        /// Disposed in Dispose when set; InitializeComponent does not assign it, so here it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox calANtwkPortGrpBox;
        /// <summary>
        /// Cal A port 1 and cal B port 2 are checked by default, which also matches what
        /// updatePortSelection sets for TransmitPort12.
        /// </summary>
        private System.Windows.Forms.RadioButton calAPort1Sel;
        private System.Windows.Forms.GroupBox calAGrpBox;
        private System.Windows.Forms.RadioButton calAPort4Sel;
        private System.Windows.Forms.RadioButton calAPort3Sel;
        private System.Windows.Forms.RadioButton calAPort2Sel;
        private System.Windows.Forms.GroupBox calBGrpBox;
        private System.Windows.Forms.GroupBox fileAGrpBox;
        private System.Windows.Forms.GroupBox calBNtwkPortGrpBox;
        private System.Windows.Forms.RadioButton calBPort4Sel;
        private System.Windows.Forms.RadioButton calBPort3Sel;
        private System.Windows.Forms.RadioButton calBPort2Sel;
        private System.Windows.Forms.RadioButton calBPort1Sel;
        private System.Windows.Forms.GroupBox fileBGrpBox;
        private System.Windows.Forms.Panel fileSelectionPanel;
        /// <summary>
        /// Fills bodyPanel in the same place as fileSelectionPanel; SetVisibleItems shows one or
        /// the other for each listed type.
        /// </summary>
        private System.Windows.Forms.Panel zeroMatchPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox zeroMatchCheckBox;
        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.Label port4FileLabel;
        private System.Windows.Forms.Label port3FileLabel;
        private System.Windows.Forms.TextBox port4FileText;
        private System.Windows.Forms.TextBox port3FileText;
        private System.Windows.Forms.Button browsePortZBtn;
        private System.Windows.Forms.Button browsePortWBtn;
        private System.Windows.Forms.GroupBox port4S2pFileGrpBox;
        private System.Windows.Forms.GroupBox port3S2pFileGrpBox;
        private System.Windows.Forms.GroupBox port2S2pFileGrpBox;
        private System.Windows.Forms.GroupBox port1S2pFileGrpBox;
        private System.Windows.Forms.Panel s2PFilePanel;
        private System.Windows.Forms.Panel calAFileSelection;
        private System.Windows.Forms.GroupBox fileAGrpBoxAlt;
        private System.Windows.Forms.Button browseOuterFileBtnAlt;
        private System.Windows.Forms.TextBox outerFileTextAlt;
        private System.Windows.Forms.Panel calAFileSelectionWNtwPort;
        private System.Windows.Forms.Panel calBFileSelection;
        private System.Windows.Forms.GroupBox fileBGrpBoxAlt;
        private System.Windows.Forms.TextBox innerFileTextAlt;
        private System.Windows.Forms.Button browseInnerFileBtnAlt;
        private System.Windows.Forms.Panel calBFileSelectionWNtwPort;
        private System.Windows.Forms.Panel port1EstimatedLengthPanel;
        /// <summary>
        /// Length input in picoseconds, read by every Handle method except Type C, with three
        /// decimal places and a maximum of 100000000.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown port1EstimatedLengthPE;
        private System.Windows.Forms.Label port1EstimatedLengthPanelLO;
        private System.Windows.Forms.Panel port2EstimatedLengthPanel;
        private System.Windows.Forms.Label port2EstimatedLengthLO;
        /// <summary>
        /// Second length input, read only for F and ExtractTypeD2.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown port2EstimatedLengthPE;
        private System.Windows.Forms.Panel port3EstimatedLengthPanel;
        private System.Windows.Forms.Label port3EstimatedLengthLO;
        /// <summary>
        /// Third length input, read only for ExtractTypeD2, like port4EstimatedLengthPE.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown port3EstimatedLengthPE;
        private System.Windows.Forms.Panel port4EstimatedLengthPanel;
        private System.Windows.Forms.Label port4EstimatedLengthLO;
        protected System.Windows.Forms.NumericUpDown port4EstimatedLengthPE;
        private System.Windows.Forms.GroupBox estimatedLengthsGrpBox;
        /// <summary>
        /// Pair buttons read by HandleTypeC and HandleTypeD and set by updatePortSelection; "1,2"
        /// is checked by default.
        /// </summary>
        private System.Windows.Forms.GroupBox portPairSelectionGrpBox;
        private System.Windows.Forms.RadioButton port34;
        private System.Windows.Forms.RadioButton port24;
        private System.Windows.Forms.RadioButton port23;
        private System.Windows.Forms.RadioButton port14;
        private System.Windows.Forms.RadioButton port13;
        private System.Windows.Forms.RadioButton port12;
        /// <summary>
        /// Single-port group read by HandleTypeB; port 1 is checked by default.
        /// </summary>
        private System.Windows.Forms.GroupBox selectPortGrpBox;
        private System.Windows.Forms.RadioButton port4;
        private System.Windows.Forms.RadioButton port3;
        private System.Windows.Forms.RadioButton port2;
        private System.Windows.Forms.RadioButton port1;
        private System.Windows.Forms.Panel portSelectionPanel;
        /// <summary>
        /// DUT path choice for Type G, read by HandleTypeG; "(1,3) and (2,4)" is checked by
        /// default.
        /// </summary>
        private System.Windows.Forms.GroupBox selectDUTPortTypeGGrpBox;
        private System.Windows.Forms.RadioButton port14_23;
        private System.Windows.Forms.RadioButton port13_24;
        private System.Windows.Forms.RadioButton port12_34;

        /// <summary>
        /// Wraps errMsg; both click handlers write it before UpdateStatusLabel reads it.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkExtractionDlg"/> class.
        /// </summary>
        public NetworkExtractionDlg()
        {
            // The file dialogs are created after InitializeComponent and kept for the dialog's
            // lifetime, so their settings carry over between browses.
            InitializeComponent();
            this.recallDialog = new OpenFileDialog();
            this.saveDialog = new SaveFileDialog();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call runs first. SubscribeEvents is skipped when Channels is null, so the
            // calibrator and layout are not loaded in that case; otherwise, each time the dialog
            // turns visible, the layout is rebuilt from ExtractionType.
            base.OnVisibleChanged(e);
            if (this.Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called with disposing true, then lets the
            // base class release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkExtractionDlg));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.extractPanel = new System.Windows.Forms.Panel();
            this.portSelectionPanel = new System.Windows.Forms.Panel();
            this.portPairSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.port34 = new System.Windows.Forms.RadioButton();
            this.port24 = new System.Windows.Forms.RadioButton();
            this.port23 = new System.Windows.Forms.RadioButton();
            this.port14 = new System.Windows.Forms.RadioButton();
            this.port13 = new System.Windows.Forms.RadioButton();
            this.port12 = new System.Windows.Forms.RadioButton();
            this.selectPortGrpBox = new System.Windows.Forms.GroupBox();
            this.port4 = new System.Windows.Forms.RadioButton();
            this.port3 = new System.Windows.Forms.RadioButton();
            this.port2 = new System.Windows.Forms.RadioButton();
            this.port1 = new System.Windows.Forms.RadioButton();
            this.estimatedLengthsGrpBox = new System.Windows.Forms.GroupBox();
            this.selectDUTPortTypeGGrpBox = new System.Windows.Forms.GroupBox();
            this.port14_23 = new System.Windows.Forms.RadioButton();
            this.port13_24 = new System.Windows.Forms.RadioButton();
            this.port12_34 = new System.Windows.Forms.RadioButton();
            this.port4EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port4EstimatedLengthLO = new System.Windows.Forms.Label();
            this.port4EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.port1EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port1EstimatedLengthPanelLO = new System.Windows.Forms.Label();
            this.port1EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.port2EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port2EstimatedLengthLO = new System.Windows.Forms.Label();
            this.port2EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.port3EstimatedLengthPanel = new System.Windows.Forms.Panel();
            this.port3EstimatedLengthLO = new System.Windows.Forms.Label();
            this.port3EstimatedLengthPE = new System.Windows.Forms.NumericUpDown();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.performNtwkExtractionBtn = new System.Windows.Forms.Button();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.fileSelectionPanel = new System.Windows.Forms.Panel();
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.calAFileSelectionWNtwPort = new System.Windows.Forms.Panel();
            this.calANtwkPortGrpBox = new System.Windows.Forms.GroupBox();
            this.calAPort4Sel = new System.Windows.Forms.RadioButton();
            this.calAPort3Sel = new System.Windows.Forms.RadioButton();
            this.calAPort2Sel = new System.Windows.Forms.RadioButton();
            this.calAPort1Sel = new System.Windows.Forms.RadioButton();
            this.fileAGrpBox = new System.Windows.Forms.GroupBox();
            this.browseOuterFileBtn = new System.Windows.Forms.Button();
            this.outerFileText = new System.Windows.Forms.TextBox();
            this.calAFileSelection = new System.Windows.Forms.Panel();
            this.fileAGrpBoxAlt = new System.Windows.Forms.GroupBox();
            this.browseOuterFileBtnAlt = new System.Windows.Forms.Button();
            this.outerFileTextAlt = new System.Windows.Forms.TextBox();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.calBFileSelectionWNtwPort = new System.Windows.Forms.Panel();
            this.calBNtwkPortGrpBox = new System.Windows.Forms.GroupBox();
            this.calBPort4Sel = new System.Windows.Forms.RadioButton();
            this.calBPort3Sel = new System.Windows.Forms.RadioButton();
            this.calBPort2Sel = new System.Windows.Forms.RadioButton();
            this.calBPort1Sel = new System.Windows.Forms.RadioButton();
            this.fileBGrpBox = new System.Windows.Forms.GroupBox();
            this.innerFileText = new System.Windows.Forms.TextBox();
            this.browseInnerFileBtn = new System.Windows.Forms.Button();
            this.calBFileSelection = new System.Windows.Forms.Panel();
            this.fileBGrpBoxAlt = new System.Windows.Forms.GroupBox();
            this.innerFileTextAlt = new System.Windows.Forms.TextBox();
            this.browseInnerFileBtnAlt = new System.Windows.Forms.Button();
            this.zeroMatchPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.zeroMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.instrTxtBox = new System.Windows.Forms.RichTextBox();
            this.savePanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.performSaveBtn = new System.Windows.Forms.Button();
            this.titleLbl = new System.Windows.Forms.Label();
            this.s2PFilePanel = new System.Windows.Forms.Panel();
            this.port1S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.browsePortXBtn = new System.Windows.Forms.Button();
            this.port1FileText = new System.Windows.Forms.TextBox();
            this.port1Label = new System.Windows.Forms.Label();
            this.port4S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.port4FileLabel = new System.Windows.Forms.Label();
            this.browsePortZBtn = new System.Windows.Forms.Button();
            this.port4FileText = new System.Windows.Forms.TextBox();
            this.port2S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.port2FileText = new System.Windows.Forms.TextBox();
            this.browsePortYBtn = new System.Windows.Forms.Button();
            this.port2FileLabel = new System.Windows.Forms.Label();
            this.port3S2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.port3FileLabel = new System.Windows.Forms.Label();
            this.browsePortWBtn = new System.Windows.Forms.Button();
            this.port3FileText = new System.Windows.Forms.TextBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.extractPanel.SuspendLayout();
            this.portSelectionPanel.SuspendLayout();
            this.portPairSelectionGrpBox.SuspendLayout();
            this.selectPortGrpBox.SuspendLayout();
            this.estimatedLengthsGrpBox.SuspendLayout();
            this.selectDUTPortTypeGGrpBox.SuspendLayout();
            this.port4EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port4EstimatedLengthPE)).BeginInit();
            this.port1EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port1EstimatedLengthPE)).BeginInit();
            this.port2EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port2EstimatedLengthPE)).BeginInit();
            this.port3EstimatedLengthPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port3EstimatedLengthPE)).BeginInit();
            this.bodyPanel.SuspendLayout();
            this.fileSelectionPanel.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.calAFileSelectionWNtwPort.SuspendLayout();
            this.calANtwkPortGrpBox.SuspendLayout();
            this.fileAGrpBox.SuspendLayout();
            this.calAFileSelection.SuspendLayout();
            this.fileAGrpBoxAlt.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.calBFileSelectionWNtwPort.SuspendLayout();
            this.calBNtwkPortGrpBox.SuspendLayout();
            this.fileBGrpBox.SuspendLayout();
            this.calBFileSelection.SuspendLayout();
            this.fileBGrpBoxAlt.SuspendLayout();
            this.zeroMatchPanel.SuspendLayout();
            this.savePanel.SuspendLayout();
            this.s2PFilePanel.SuspendLayout();
            this.port1S2pFileGrpBox.SuspendLayout();
            this.port4S2pFileGrpBox.SuspendLayout();
            this.port2S2pFileGrpBox.SuspendLayout();
            this.port3S2pFileGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.contentPanel);
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Size = new System.Drawing.Size(515, 522);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(515, 522);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(515, 547);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            this.toolStripContainer.BottomToolStripPanelVisible = true ;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 496);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(511, 22);
            this.statusStrip.TabIndex = 13;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.extractPanel);
            this.contentPanel.Controls.Add(this.savePanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(511, 496);
            this.contentPanel.TabIndex = 14;
            // 
            // extractPanel
            // 
            this.extractPanel.Controls.Add(this.portSelectionPanel);
            this.extractPanel.Controls.Add(this.estimatedLengthsGrpBox);
            this.extractPanel.Controls.Add(this.cancelBtn);
            this.extractPanel.Controls.Add(this.performNtwkExtractionBtn);
            this.extractPanel.Controls.Add(this.bodyPanel);
            this.extractPanel.Controls.Add(this.instrTxtBox);
            this.extractPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extractPanel.Location = new System.Drawing.Point(0, 0);
            this.extractPanel.Name = "extractPanel";
            this.extractPanel.Size = new System.Drawing.Size(511, 496);
            this.extractPanel.TabIndex = 16;
            // 
            // portSelectionPanel
            // 
            this.portSelectionPanel.Controls.Add(this.portPairSelectionGrpBox);
            this.portSelectionPanel.Controls.Add(this.selectPortGrpBox);
            this.portSelectionPanel.Location = new System.Drawing.Point(10, 377);
            this.portSelectionPanel.Name = "portSelectionPanel";
            this.portSelectionPanel.Size = new System.Drawing.Size(489, 52);
            this.portSelectionPanel.TabIndex = 31;
            // 
            // portPairSelectionGrpBox
            // 
            this.portPairSelectionGrpBox.Controls.Add(this.port34);
            this.portPairSelectionGrpBox.Controls.Add(this.port24);
            this.portPairSelectionGrpBox.Controls.Add(this.port23);
            this.portPairSelectionGrpBox.Controls.Add(this.port14);
            this.portPairSelectionGrpBox.Controls.Add(this.port13);
            this.portPairSelectionGrpBox.Controls.Add(this.port12);
            this.portPairSelectionGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portPairSelectionGrpBox.Location = new System.Drawing.Point(0, 0);
            this.portPairSelectionGrpBox.Name = "portPairSelectionGrpBox";
            this.portPairSelectionGrpBox.Size = new System.Drawing.Size(489, 52);
            this.portPairSelectionGrpBox.TabIndex = 30;
            this.portPairSelectionGrpBox.TabStop = false;
            this.portPairSelectionGrpBox.Text = "Select Port Pair";
            // 
            // port34
            // 
            this.port34.AutoSize = true;
            this.port34.Location = new System.Drawing.Point(440, 19);
            this.port34.Name = "port34";
            this.port34.Size = new System.Drawing.Size(40, 17);
            this.port34.TabIndex = 5;
            this.port34.TabStop = true;
            this.port34.Text = "3,4";
            this.port34.UseVisualStyleBackColor = true;
            // 
            // port24
            // 
            this.port24.AutoSize = true;
            this.port24.Location = new System.Drawing.Point(353, 19);
            this.port24.Name = "port24";
            this.port24.Size = new System.Drawing.Size(40, 17);
            this.port24.TabIndex = 4;
            this.port24.TabStop = true;
            this.port24.Text = "2,4";
            this.port24.UseVisualStyleBackColor = true;
            // 
            // port23
            // 
            this.port23.AutoSize = true;
            this.port23.Location = new System.Drawing.Point(267, 19);
            this.port23.Name = "port23";
            this.port23.Size = new System.Drawing.Size(40, 17);
            this.port23.TabIndex = 3;
            this.port23.TabStop = true;
            this.port23.Text = "2,3";
            this.port23.UseVisualStyleBackColor = true;
            // 
            // port14
            // 
            this.port14.AutoSize = true;
            this.port14.Location = new System.Drawing.Point(174, 19);
            this.port14.Name = "port14";
            this.port14.Size = new System.Drawing.Size(40, 17);
            this.port14.TabIndex = 2;
            this.port14.TabStop = true;
            this.port14.Text = "1,4";
            this.port14.UseVisualStyleBackColor = true;
            // 
            // port13
            // 
            this.port13.AutoSize = true;
            this.port13.Location = new System.Drawing.Point(87, 19);
            this.port13.Name = "port13";
            this.port13.Size = new System.Drawing.Size(40, 17);
            this.port13.TabIndex = 1;
            this.port13.Text = "1,3";
            this.port13.UseVisualStyleBackColor = true;
            // 
            // port12
            // 
            this.port12.AutoSize = true;
            this.port12.Checked = true;
            this.port12.Location = new System.Drawing.Point(14, 19);
            this.port12.Name = "port12";
            this.port12.Size = new System.Drawing.Size(40, 17);
            this.port12.TabIndex = 0;
            this.port12.TabStop = true;
            this.port12.Text = "1,2";
            this.port12.UseVisualStyleBackColor = true;
            // 
            // selectPortGrpBox
            // 
            this.selectPortGrpBox.Controls.Add(this.port4);
            this.selectPortGrpBox.Controls.Add(this.port3);
            this.selectPortGrpBox.Controls.Add(this.port2);
            this.selectPortGrpBox.Controls.Add(this.port1);
            this.selectPortGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectPortGrpBox.Location = new System.Drawing.Point(0, 0);
            this.selectPortGrpBox.Name = "selectPortGrpBox";
            this.selectPortGrpBox.Size = new System.Drawing.Size(489, 52);
            this.selectPortGrpBox.TabIndex = 32;
            this.selectPortGrpBox.TabStop = false;
            this.selectPortGrpBox.Text = "Select Port ";
            // 
            // port4
            // 
            this.port4.AutoSize = true;
            this.port4.Location = new System.Drawing.Point(449, 22);
            this.port4.Name = "port4";
            this.port4.Size = new System.Drawing.Size(31, 17);
            this.port4.TabIndex = 3;
            this.port4.TabStop = true;
            this.port4.Text = "4";
            this.port4.UseVisualStyleBackColor = true;
            // 
            // port3
            // 
            this.port3.AutoSize = true;
            this.port3.Location = new System.Drawing.Point(304, 19);
            this.port3.Name = "port3";
            this.port3.Size = new System.Drawing.Size(31, 17);
            this.port3.TabIndex = 2;
            this.port3.TabStop = true;
            this.port3.Text = "3";
            this.port3.UseVisualStyleBackColor = true;
            // 
            // port2
            // 
            this.port2.AutoSize = true;
            this.port2.Location = new System.Drawing.Point(147, 19);
            this.port2.Name = "port2";
            this.port2.Size = new System.Drawing.Size(31, 17);
            this.port2.TabIndex = 1;
            this.port2.Text = "2";
            this.port2.UseVisualStyleBackColor = true;
            // 
            // port1
            // 
            this.port1.AutoSize = true;
            this.port1.Checked = true;
            this.port1.Location = new System.Drawing.Point(14, 19);
            this.port1.Name = "port1";
            this.port1.Size = new System.Drawing.Size(31, 17);
            this.port1.TabIndex = 0;
            this.port1.TabStop = true;
            this.port1.Text = "1";
            this.port1.UseVisualStyleBackColor = true;
            // 
            // estimatedLengthsGrpBox
            // 
            this.estimatedLengthsGrpBox.Controls.Add(this.selectDUTPortTypeGGrpBox);
            this.estimatedLengthsGrpBox.Controls.Add(this.port4EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Controls.Add(this.port1EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Controls.Add(this.port2EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Controls.Add(this.port3EstimatedLengthPanel);
            this.estimatedLengthsGrpBox.Location = new System.Drawing.Point(10, 298);
            this.estimatedLengthsGrpBox.Name = "estimatedLengthsGrpBox";
            this.estimatedLengthsGrpBox.Size = new System.Drawing.Size(489, 73);
            this.estimatedLengthsGrpBox.TabIndex = 29;
            this.estimatedLengthsGrpBox.TabStop = false;
            this.estimatedLengthsGrpBox.Text = "Estimated Lengths";
            // 
            // selectDUTPortTypeGGrpBox
            // 
            this.selectDUTPortTypeGGrpBox.Controls.Add(this.port14_23);
            this.selectDUTPortTypeGGrpBox.Controls.Add(this.port13_24);
            this.selectDUTPortTypeGGrpBox.Controls.Add(this.port12_34);
            this.selectDUTPortTypeGGrpBox.Location = new System.Drawing.Point(0, 2);
            this.selectDUTPortTypeGGrpBox.Name = "selectDUTPortTypeGGrpBox";
            this.selectDUTPortTypeGGrpBox.Size = new System.Drawing.Size(489, 71);
            this.selectDUTPortTypeGGrpBox.TabIndex = 32;
            this.selectDUTPortTypeGGrpBox.TabStop = false;
            this.selectDUTPortTypeGGrpBox.Text = "DUT Transmissive Paths Between:";
            // 
            // port14_23
            // 
            this.port14_23.AutoSize = true;
            this.port14_23.Location = new System.Drawing.Point(356, 31);
            this.port14_23.Name = "port14_23";
            this.port14_23.Size = new System.Drawing.Size(91, 17);
            this.port14_23.TabIndex = 2;
            this.port14_23.TabStop = true;
            this.port14_23.Text = "(1,4) and (2:3)";
            this.port14_23.UseVisualStyleBackColor = true;
            // 
            // port13_24
            // 
            this.port13_24.AutoSize = true;
            this.port13_24.Checked = true;
            this.port13_24.Location = new System.Drawing.Point(16, 31);
            this.port13_24.Name = "port13_24";
            this.port13_24.Size = new System.Drawing.Size(91, 17);
            this.port13_24.TabIndex = 1;
            this.port13_24.TabStop = true;
            this.port13_24.Text = "(1,3) and (2,4)";
            this.port13_24.UseVisualStyleBackColor = true;
            // 
            // port12_34
            // 
            this.port12_34.AutoSize = true;
            this.port12_34.Location = new System.Drawing.Point(185, 31);
            this.port12_34.Name = "port12_34";
            this.port12_34.Size = new System.Drawing.Size(91, 17);
            this.port12_34.TabIndex = 0;
            this.port12_34.Text = "(1,2) and (3,4)";
            this.port12_34.UseVisualStyleBackColor = true;
            // 
            // port4EstimatedLengthPanel
            // 
            this.port4EstimatedLengthPanel.Controls.Add(this.port4EstimatedLengthLO);
            this.port4EstimatedLengthPanel.Controls.Add(this.port4EstimatedLengthPE);
            this.port4EstimatedLengthPanel.Location = new System.Drawing.Point(245, 41);
            this.port4EstimatedLengthPanel.Name = "port4EstimatedLengthPanel";
            this.port4EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port4EstimatedLengthPanel.TabIndex = 32;
            // 
            // port4EstimatedLengthLO
            // 
            this.port4EstimatedLengthLO.AutoSize = true;
            this.port4EstimatedLengthLO.Location = new System.Drawing.Point(3, 4);
            this.port4EstimatedLengthLO.Name = "port4EstimatedLengthLO";
            this.port4EstimatedLengthLO.Size = new System.Drawing.Size(137, 13);
            this.port4EstimatedLengthLO.TabIndex = 8;
            this.port4EstimatedLengthLO.Text = "Port 4 Estimated Length(ps)";
            // 
            // port4EstimatedLengthPE
            // 
            this.port4EstimatedLengthPE.AccessibleDescription = "";
            this.port4EstimatedLengthPE.DecimalPlaces = 3;
            this.port4EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port4EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port4EstimatedLengthPE.Name = "port4EstimatedLengthPE";
            this.port4EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port4EstimatedLengthPE.TabIndex = 7;
            // 
            // port1EstimatedLengthPanel
            // 
            this.port1EstimatedLengthPanel.Controls.Add(this.port1EstimatedLengthPanelLO);
            this.port1EstimatedLengthPanel.Controls.Add(this.port1EstimatedLengthPE);
            this.port1EstimatedLengthPanel.Location = new System.Drawing.Point(6, 13);
            this.port1EstimatedLengthPanel.Name = "port1EstimatedLengthPanel";
            this.port1EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port1EstimatedLengthPanel.TabIndex = 29;
            // 
            // port1EstimatedLengthPanelLO
            // 
            this.port1EstimatedLengthPanelLO.AutoSize = true;
            this.port1EstimatedLengthPanelLO.Location = new System.Drawing.Point(3, 4);
            this.port1EstimatedLengthPanelLO.Name = "port1EstimatedLengthPanelLO";
            this.port1EstimatedLengthPanelLO.Size = new System.Drawing.Size(137, 13);
            this.port1EstimatedLengthPanelLO.TabIndex = 8;
            this.port1EstimatedLengthPanelLO.Text = "Port 1 Estimated Length(ps)";
            // 
            // port1EstimatedLengthPE
            // 
            this.port1EstimatedLengthPE.DecimalPlaces = 3;
            this.port1EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port1EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port1EstimatedLengthPE.Name = "port1EstimatedLengthPE";
            this.port1EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port1EstimatedLengthPE.TabIndex = 7;
            // 
            // port2EstimatedLengthPanel
            // 
            this.port2EstimatedLengthPanel.Controls.Add(this.port2EstimatedLengthLO);
            this.port2EstimatedLengthPanel.Controls.Add(this.port2EstimatedLengthPE);
            this.port2EstimatedLengthPanel.Location = new System.Drawing.Point(245, 13);
            this.port2EstimatedLengthPanel.Name = "port2EstimatedLengthPanel";
            this.port2EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port2EstimatedLengthPanel.TabIndex = 30;
            // 
            // port2EstimatedLengthLO
            // 
            this.port2EstimatedLengthLO.AutoSize = true;
            this.port2EstimatedLengthLO.Location = new System.Drawing.Point(3, 4);
            this.port2EstimatedLengthLO.Name = "port2EstimatedLengthLO";
            this.port2EstimatedLengthLO.Size = new System.Drawing.Size(137, 13);
            this.port2EstimatedLengthLO.TabIndex = 8;
            this.port2EstimatedLengthLO.Text = "Port 2 Estimated Length(ps)";
            // 
            // port2EstimatedLengthPE
            // 
            this.port2EstimatedLengthPE.DecimalPlaces = 3;
            this.port2EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port2EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port2EstimatedLengthPE.Name = "port2EstimatedLengthPE";
            this.port2EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port2EstimatedLengthPE.TabIndex = 7;
            // 
            // port3EstimatedLengthPanel
            // 
            this.port3EstimatedLengthPanel.Controls.Add(this.port3EstimatedLengthLO);
            this.port3EstimatedLengthPanel.Controls.Add(this.port3EstimatedLengthPE);
            this.port3EstimatedLengthPanel.Location = new System.Drawing.Point(6, 42);
            this.port3EstimatedLengthPanel.Name = "port3EstimatedLengthPanel";
            this.port3EstimatedLengthPanel.Size = new System.Drawing.Size(235, 25);
            this.port3EstimatedLengthPanel.TabIndex = 31;
            // 
            // port3EstimatedLengthLO
            // 
            this.port3EstimatedLengthLO.AutoSize = true;
            this.port3EstimatedLengthLO.Location = new System.Drawing.Point(3, 4);
            this.port3EstimatedLengthLO.Name = "port3EstimatedLengthLO";
            this.port3EstimatedLengthLO.Size = new System.Drawing.Size(137, 13);
            this.port3EstimatedLengthLO.TabIndex = 8;
            this.port3EstimatedLengthLO.Text = "Port 3 Estimated Length(ps)";
            // 
            // port3EstimatedLengthPE
            // 
            this.port3EstimatedLengthPE.AccessibleDescription = "";
            this.port3EstimatedLengthPE.DecimalPlaces = 3;
            this.port3EstimatedLengthPE.Location = new System.Drawing.Point(146, 2);
            this.port3EstimatedLengthPE.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.port3EstimatedLengthPE.Name = "port3EstimatedLengthPE";
            this.port3EstimatedLengthPE.Size = new System.Drawing.Size(87, 20);
            this.port3EstimatedLengthPE.TabIndex = 7;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(292, 445);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(87, 34);
            this.cancelBtn.TabIndex = 16;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // performNtwkExtractionBtn
            // 
            this.performNtwkExtractionBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performNtwkExtractionBtn.Location = new System.Drawing.Point(138, 445);
            this.performNtwkExtractionBtn.Name = "performNtwkExtractionBtn";
            this.performNtwkExtractionBtn.Size = new System.Drawing.Size(99, 34);
            this.performNtwkExtractionBtn.TabIndex = 15;
            this.performNtwkExtractionBtn.Text = "Perform Network Extraction";
            this.performNtwkExtractionBtn.UseVisualStyleBackColor = true;
            this.performNtwkExtractionBtn.Click += new System.EventHandler(this.performNtwkExtractionBtn_Click);
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.fileSelectionPanel);
            this.bodyPanel.Controls.Add(this.zeroMatchPanel);
            this.bodyPanel.Location = new System.Drawing.Point(10, 161);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(489, 136);
            this.bodyPanel.TabIndex = 27;
            // 
            // fileSelectionPanel
            // 
            this.fileSelectionPanel.Controls.Add(this.calAGrpBox);
            this.fileSelectionPanel.Controls.Add(this.calBGrpBox);
            this.fileSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileSelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.fileSelectionPanel.Name = "fileSelectionPanel";
            this.fileSelectionPanel.Size = new System.Drawing.Size(489, 136);
            this.fileSelectionPanel.TabIndex = 25;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.calAFileSelectionWNtwPort);
            this.calAGrpBox.Controls.Add(this.calAFileSelection);
            this.calAGrpBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.calAGrpBox.Location = new System.Drawing.Point(0, 0);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(489, 67);
            this.calAGrpBox.TabIndex = 23;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "Cal A";
            // 
            // calAFileSelectionWNtwPort
            // 
            this.calAFileSelectionWNtwPort.Controls.Add(this.calANtwkPortGrpBox);
            this.calAFileSelectionWNtwPort.Controls.Add(this.fileAGrpBox);
            this.calAFileSelectionWNtwPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAFileSelectionWNtwPort.Location = new System.Drawing.Point(3, 16);
            this.calAFileSelectionWNtwPort.Margin = new System.Windows.Forms.Padding(1);
            this.calAFileSelectionWNtwPort.Name = "calAFileSelectionWNtwPort";
            this.calAFileSelectionWNtwPort.Size = new System.Drawing.Size(483, 48);
            this.calAFileSelectionWNtwPort.TabIndex = 28;
            // 
            // calANtwkPortGrpBox
            // 
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort4Sel);
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort3Sel);
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort2Sel);
            this.calANtwkPortGrpBox.Controls.Add(this.calAPort1Sel);
            this.calANtwkPortGrpBox.Location = new System.Drawing.Point(303, 3);
            this.calANtwkPortGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.calANtwkPortGrpBox.Name = "calANtwkPortGrpBox";
            this.calANtwkPortGrpBox.Padding = new System.Windows.Forms.Padding(2);
            this.calANtwkPortGrpBox.Size = new System.Drawing.Size(169, 45);
            this.calANtwkPortGrpBox.TabIndex = 22;
            this.calANtwkPortGrpBox.TabStop = false;
            this.calANtwkPortGrpBox.Text = "Network @ Port";
            // 
            // calAPort4Sel
            // 
            this.calAPort4Sel.AutoSize = true;
            this.calAPort4Sel.Location = new System.Drawing.Point(128, 18);
            this.calAPort4Sel.Name = "calAPort4Sel";
            this.calAPort4Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort4Sel.TabIndex = 3;
            this.calAPort4Sel.Text = "4";
            this.calAPort4Sel.UseVisualStyleBackColor = true;
            // 
            // calAPort3Sel
            // 
            this.calAPort3Sel.AutoSize = true;
            this.calAPort3Sel.Location = new System.Drawing.Point(91, 18);
            this.calAPort3Sel.Name = "calAPort3Sel";
            this.calAPort3Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort3Sel.TabIndex = 2;
            this.calAPort3Sel.Text = "3";
            this.calAPort3Sel.UseVisualStyleBackColor = true;
            // 
            // calAPort2Sel
            // 
            this.calAPort2Sel.AutoSize = true;
            this.calAPort2Sel.Location = new System.Drawing.Point(50, 18);
            this.calAPort2Sel.Name = "calAPort2Sel";
            this.calAPort2Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort2Sel.TabIndex = 1;
            this.calAPort2Sel.Text = "2";
            this.calAPort2Sel.UseVisualStyleBackColor = true;
            // 
            // calAPort1Sel
            // 
            this.calAPort1Sel.AutoSize = true;
            this.calAPort1Sel.Checked = true;
            this.calAPort1Sel.Location = new System.Drawing.Point(5, 18);
            this.calAPort1Sel.Name = "calAPort1Sel";
            this.calAPort1Sel.Size = new System.Drawing.Size(31, 17);
            this.calAPort1Sel.TabIndex = 0;
            this.calAPort1Sel.TabStop = true;
            this.calAPort1Sel.Text = "1";
            this.calAPort1Sel.UseVisualStyleBackColor = true;
            // 
            // fileAGrpBox
            // 
            this.fileAGrpBox.Controls.Add(this.browseOuterFileBtn);
            this.fileAGrpBox.Controls.Add(this.outerFileText);
            this.fileAGrpBox.Location = new System.Drawing.Point(5, 4);
            this.fileAGrpBox.Name = "fileAGrpBox";
            this.fileAGrpBox.Size = new System.Drawing.Size(289, 45);
            this.fileAGrpBox.TabIndex = 0;
            this.fileAGrpBox.TabStop = false;
            this.fileAGrpBox.Text = "File Selection";
            // 
            // browseOuterFileBtn
            // 
            this.browseOuterFileBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseOuterFileBtn.Location = new System.Drawing.Point(184, 14);
            this.browseOuterFileBtn.Name = "browseOuterFileBtn";
            this.browseOuterFileBtn.Size = new System.Drawing.Size(87, 25);
            this.browseOuterFileBtn.TabIndex = 13;
            this.browseOuterFileBtn.Text = "Browse";
            this.browseOuterFileBtn.UseVisualStyleBackColor = true;
            this.browseOuterFileBtn.Click += new System.EventHandler(this.browseOuterFileBtn_Click);
            // 
            // outerFileText
            // 
            this.outerFileText.Location = new System.Drawing.Point(6, 17);
            this.outerFileText.Name = "outerFileText";
            this.outerFileText.ReadOnly = true;
            this.outerFileText.Size = new System.Drawing.Size(172, 20);
            this.outerFileText.TabIndex = 17;
            this.outerFileText.Text = "Select file";
            // 
            // calAFileSelection
            // 
            this.calAFileSelection.Controls.Add(this.fileAGrpBoxAlt);
            this.calAFileSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAFileSelection.Location = new System.Drawing.Point(3, 16);
            this.calAFileSelection.Margin = new System.Windows.Forms.Padding(1);
            this.calAFileSelection.Name = "calAFileSelection";
            this.calAFileSelection.Size = new System.Drawing.Size(483, 48);
            this.calAFileSelection.TabIndex = 29;
            // 
            // fileAGrpBoxAlt
            // 
            this.fileAGrpBoxAlt.Controls.Add(this.browseOuterFileBtnAlt);
            this.fileAGrpBoxAlt.Controls.Add(this.outerFileTextAlt);
            this.fileAGrpBoxAlt.Location = new System.Drawing.Point(95, 3);
            this.fileAGrpBoxAlt.Name = "fileAGrpBoxAlt";
            this.fileAGrpBoxAlt.Size = new System.Drawing.Size(289, 45);
            this.fileAGrpBoxAlt.TabIndex = 0;
            this.fileAGrpBoxAlt.TabStop = false;
            this.fileAGrpBoxAlt.Text = "File Selection";
            // 
            // browseOuterFileBtnAlt
            // 
            this.browseOuterFileBtnAlt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseOuterFileBtnAlt.Location = new System.Drawing.Point(184, 14);
            this.browseOuterFileBtnAlt.Name = "browseOuterFileBtnAlt";
            this.browseOuterFileBtnAlt.Size = new System.Drawing.Size(87, 25);
            this.browseOuterFileBtnAlt.TabIndex = 13;
            this.browseOuterFileBtnAlt.Text = "Browse";
            this.browseOuterFileBtnAlt.UseVisualStyleBackColor = true;
            this.browseOuterFileBtnAlt.Click += new System.EventHandler(this.browseOuterFileBtn_Click);
            // 
            // outerFileTextAlt
            // 
            this.outerFileTextAlt.Location = new System.Drawing.Point(6, 17);
            this.outerFileTextAlt.Name = "outerFileTextAlt";
            this.outerFileTextAlt.ReadOnly = true;
            this.outerFileTextAlt.Size = new System.Drawing.Size(172, 20);
            this.outerFileTextAlt.TabIndex = 17;
            this.outerFileTextAlt.Text = "Select file";
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.calBFileSelectionWNtwPort);
            this.calBGrpBox.Controls.Add(this.calBFileSelection);
            this.calBGrpBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.calBGrpBox.Location = new System.Drawing.Point(0, 69);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(489, 67);
            this.calBGrpBox.TabIndex = 24;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "Cal B";
            // 
            // calBFileSelectionWNtwPort
            // 
            this.calBFileSelectionWNtwPort.Controls.Add(this.calBNtwkPortGrpBox);
            this.calBFileSelectionWNtwPort.Controls.Add(this.fileBGrpBox);
            this.calBFileSelectionWNtwPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBFileSelectionWNtwPort.Location = new System.Drawing.Point(3, 16);
            this.calBFileSelectionWNtwPort.Name = "calBFileSelectionWNtwPort";
            this.calBFileSelectionWNtwPort.Size = new System.Drawing.Size(483, 48);
            this.calBFileSelectionWNtwPort.TabIndex = 28;
            // 
            // calBNtwkPortGrpBox
            // 
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort4Sel);
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort3Sel);
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort2Sel);
            this.calBNtwkPortGrpBox.Controls.Add(this.calBPort1Sel);
            this.calBNtwkPortGrpBox.Location = new System.Drawing.Point(303, 3);
            this.calBNtwkPortGrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.calBNtwkPortGrpBox.Name = "calBNtwkPortGrpBox";
            this.calBNtwkPortGrpBox.Padding = new System.Windows.Forms.Padding(2);
            this.calBNtwkPortGrpBox.Size = new System.Drawing.Size(169, 45);
            this.calBNtwkPortGrpBox.TabIndex = 23;
            this.calBNtwkPortGrpBox.TabStop = false;
            this.calBNtwkPortGrpBox.Text = "Network @ Port";
            // 
            // calBPort4Sel
            // 
            this.calBPort4Sel.AutoSize = true;
            this.calBPort4Sel.Location = new System.Drawing.Point(128, 18);
            this.calBPort4Sel.Name = "calBPort4Sel";
            this.calBPort4Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort4Sel.TabIndex = 3;
            this.calBPort4Sel.Text = "4";
            this.calBPort4Sel.UseVisualStyleBackColor = true;
            // 
            // calBPort3Sel
            // 
            this.calBPort3Sel.AutoSize = true;
            this.calBPort3Sel.Location = new System.Drawing.Point(91, 18);
            this.calBPort3Sel.Name = "calBPort3Sel";
            this.calBPort3Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort3Sel.TabIndex = 2;
            this.calBPort3Sel.Text = "3";
            this.calBPort3Sel.UseVisualStyleBackColor = true;
            // 
            // calBPort2Sel
            // 
            this.calBPort2Sel.AutoSize = true;
            this.calBPort2Sel.Checked = true;
            this.calBPort2Sel.Location = new System.Drawing.Point(50, 18);
            this.calBPort2Sel.Name = "calBPort2Sel";
            this.calBPort2Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort2Sel.TabIndex = 1;
            this.calBPort2Sel.TabStop = true;
            this.calBPort2Sel.Text = "2";
            this.calBPort2Sel.UseVisualStyleBackColor = true;
            // 
            // calBPort1Sel
            // 
            this.calBPort1Sel.AutoSize = true;
            this.calBPort1Sel.Location = new System.Drawing.Point(5, 18);
            this.calBPort1Sel.Name = "calBPort1Sel";
            this.calBPort1Sel.Size = new System.Drawing.Size(31, 17);
            this.calBPort1Sel.TabIndex = 0;
            this.calBPort1Sel.Text = "1";
            this.calBPort1Sel.UseVisualStyleBackColor = true;
            // 
            // fileBGrpBox
            // 
            this.fileBGrpBox.Controls.Add(this.innerFileText);
            this.fileBGrpBox.Controls.Add(this.browseInnerFileBtn);
            this.fileBGrpBox.Location = new System.Drawing.Point(5, 3);
            this.fileBGrpBox.Name = "fileBGrpBox";
            this.fileBGrpBox.Size = new System.Drawing.Size(289, 45);
            this.fileBGrpBox.TabIndex = 0;
            this.fileBGrpBox.TabStop = false;
            this.fileBGrpBox.Text = "File Selection";
            // 
            // innerFileText
            // 
            this.innerFileText.Location = new System.Drawing.Point(6, 19);
            this.innerFileText.Name = "innerFileText";
            this.innerFileText.ReadOnly = true;
            this.innerFileText.Size = new System.Drawing.Size(172, 20);
            this.innerFileText.TabIndex = 18;
            this.innerFileText.Text = "Select file";
            // 
            // browseInnerFileBtn
            // 
            this.browseInnerFileBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseInnerFileBtn.Location = new System.Drawing.Point(184, 16);
            this.browseInnerFileBtn.Name = "browseInnerFileBtn";
            this.browseInnerFileBtn.Size = new System.Drawing.Size(87, 25);
            this.browseInnerFileBtn.TabIndex = 14;
            this.browseInnerFileBtn.Text = "Browse";
            this.browseInnerFileBtn.UseVisualStyleBackColor = true;
            this.browseInnerFileBtn.Click += new System.EventHandler(this.browseInnerFileBtn_Click);
            // 
            // calBFileSelection
            // 
            this.calBFileSelection.Controls.Add(this.fileBGrpBoxAlt);
            this.calBFileSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBFileSelection.Location = new System.Drawing.Point(3, 16);
            this.calBFileSelection.Margin = new System.Windows.Forms.Padding(1);
            this.calBFileSelection.Name = "calBFileSelection";
            this.calBFileSelection.Size = new System.Drawing.Size(483, 48);
            this.calBFileSelection.TabIndex = 29;
            // 
            // fileBGrpBoxAlt
            // 
            this.fileBGrpBoxAlt.Controls.Add(this.innerFileTextAlt);
            this.fileBGrpBoxAlt.Controls.Add(this.browseInnerFileBtnAlt);
            this.fileBGrpBoxAlt.Location = new System.Drawing.Point(95, 1);
            this.fileBGrpBoxAlt.Margin = new System.Windows.Forms.Padding(1);
            this.fileBGrpBoxAlt.Name = "fileBGrpBoxAlt";
            this.fileBGrpBoxAlt.Size = new System.Drawing.Size(289, 45);
            this.fileBGrpBoxAlt.TabIndex = 0;
            this.fileBGrpBoxAlt.TabStop = false;
            this.fileBGrpBoxAlt.Text = "File Selection";
            // 
            // innerFileTextAlt
            // 
            this.innerFileTextAlt.Location = new System.Drawing.Point(6, 19);
            this.innerFileTextAlt.Name = "innerFileTextAlt";
            this.innerFileTextAlt.ReadOnly = true;
            this.innerFileTextAlt.Size = new System.Drawing.Size(172, 20);
            this.innerFileTextAlt.TabIndex = 18;
            this.innerFileTextAlt.Text = "Select file";
            // 
            // browseInnerFileBtnAlt
            // 
            this.browseInnerFileBtnAlt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseInnerFileBtnAlt.Location = new System.Drawing.Point(184, 16);
            this.browseInnerFileBtnAlt.Name = "browseInnerFileBtnAlt";
            this.browseInnerFileBtnAlt.Size = new System.Drawing.Size(87, 25);
            this.browseInnerFileBtnAlt.TabIndex = 14;
            this.browseInnerFileBtnAlt.Text = "Browse";
            this.browseInnerFileBtnAlt.UseVisualStyleBackColor = true;
            this.browseInnerFileBtnAlt.Click += new System.EventHandler(this.browseInnerFileBtn_Click);
            // 
            // zeroMatchPanel
            // 
            this.zeroMatchPanel.Controls.Add(this.label1);
            this.zeroMatchPanel.Controls.Add(this.zeroMatchCheckBox);
            this.zeroMatchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zeroMatchPanel.Location = new System.Drawing.Point(0, 0);
            this.zeroMatchPanel.Name = "zeroMatchPanel";
            this.zeroMatchPanel.Size = new System.Drawing.Size(489, 136);
            this.zeroMatchPanel.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(11, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(354, 18);
            this.label1.TabIndex = 1;
            this.label1.Tag = "";
            this.label1.Text = "Activate the appropriate cal and connect the network.";
            // 
            // zeroMatchCheckBox
            // 
            this.zeroMatchCheckBox.AutoSize = true;
            this.zeroMatchCheckBox.Location = new System.Drawing.Point(14, 76);
            this.zeroMatchCheckBox.Name = "zeroMatchCheckBox";
            this.zeroMatchCheckBox.Size = new System.Drawing.Size(169, 17);
            this.zeroMatchCheckBox.TabIndex = 0;
            this.zeroMatchCheckBox.Text = "Select to zero the match terms";
            this.zeroMatchCheckBox.UseVisualStyleBackColor = true;
            // 
            // instrTxtBox
            // 
            this.instrTxtBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.instrTxtBox.Location = new System.Drawing.Point(10, 11);
            this.instrTxtBox.Name = "instrTxtBox";
            this.instrTxtBox.ReadOnly = true;
            this.instrTxtBox.Size = new System.Drawing.Size(489, 132);
            this.instrTxtBox.TabIndex = 19;
            this.instrTxtBox.Text = resources.GetString("instrTxtBox.Text");
            // 
            // savePanel
            // 
            this.savePanel.Controls.Add(this.button1);
            this.savePanel.Controls.Add(this.performSaveBtn);
            this.savePanel.Controls.Add(this.titleLbl);
            this.savePanel.Controls.Add(this.s2PFilePanel);
            this.savePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.savePanel.Location = new System.Drawing.Point(0, 0);
            this.savePanel.Name = "savePanel";
            this.savePanel.Size = new System.Drawing.Size(511, 496);
            this.savePanel.TabIndex = 17;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(260, 229);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 34);
            this.button1.TabIndex = 15;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // performSaveBtn
            // 
            this.performSaveBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.performSaveBtn.Location = new System.Drawing.Point(112, 229);
            this.performSaveBtn.Name = "performSaveBtn";
            this.performSaveBtn.Size = new System.Drawing.Size(99, 34);
            this.performSaveBtn.TabIndex = 14;
            this.performSaveBtn.Text = "Save Files";
            this.performSaveBtn.UseVisualStyleBackColor = true;
            this.performSaveBtn.Click += new System.EventHandler(this.performSaveBtn_Click);
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.Location = new System.Drawing.Point(58, 23);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(317, 16);
            this.titleLbl.TabIndex = 9;
            this.titleLbl.Text = "Save S2P files to the following selected files.";
            // 
            // s2PFilePanel
            // 
            this.s2PFilePanel.Controls.Add(this.port1S2pFileGrpBox);
            this.s2PFilePanel.Controls.Add(this.port4S2pFileGrpBox);
            this.s2PFilePanel.Controls.Add(this.port2S2pFileGrpBox);
            this.s2PFilePanel.Controls.Add(this.port3S2pFileGrpBox);
            this.s2PFilePanel.Location = new System.Drawing.Point(39, 47);
            this.s2PFilePanel.Margin = new System.Windows.Forms.Padding(1);
            this.s2PFilePanel.Name = "s2PFilePanel";
            this.s2PFilePanel.Size = new System.Drawing.Size(419, 169);
            this.s2PFilePanel.TabIndex = 26;
            // 
            // port1S2pFileGrpBox
            // 
            this.port1S2pFileGrpBox.Controls.Add(this.browsePortXBtn);
            this.port1S2pFileGrpBox.Controls.Add(this.port1FileText);
            this.port1S2pFileGrpBox.Controls.Add(this.port1Label);
            this.port1S2pFileGrpBox.Location = new System.Drawing.Point(3, 1);
            this.port1S2pFileGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.port1S2pFileGrpBox.Name = "port1S2pFileGrpBox";
            this.port1S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port1S2pFileGrpBox.TabIndex = 22;
            this.port1S2pFileGrpBox.TabStop = false;
            // 
            // browsePortXBtn
            // 
            this.browsePortXBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortXBtn.Location = new System.Drawing.Point(322, 14);
            this.browsePortXBtn.Name = "browsePortXBtn";
            this.browsePortXBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortXBtn.TabIndex = 11;
            this.browsePortXBtn.Text = "Browse";
            this.browsePortXBtn.UseVisualStyleBackColor = true;
            this.browsePortXBtn.Click += new System.EventHandler(this.browsePortXBtn_Click);
            // 
            // port1FileText
            // 
            this.port1FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port1FileText.Enabled = false;
            this.port1FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port1FileText.Location = new System.Drawing.Point(144, 14);
            this.port1FileText.Name = "port1FileText";
            this.port1FileText.ReadOnly = true;
            this.port1FileText.Size = new System.Drawing.Size(172, 20);
            this.port1FileText.TabIndex = 10;
            this.port1FileText.Text = "Select file";
            // 
            // port1Label
            // 
            this.port1Label.AutoSize = true;
            this.port1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port1Label.Location = new System.Drawing.Point(7, 14);
            this.port1Label.Name = "port1Label";
            this.port1Label.Size = new System.Drawing.Size(68, 13);
            this.port1Label.TabIndex = 8;
            this.port1Label.Text = "Port 1 S2P:";
            // 
            // port4S2pFileGrpBox
            // 
            this.port4S2pFileGrpBox.Controls.Add(this.port4FileLabel);
            this.port4S2pFileGrpBox.Controls.Add(this.browsePortZBtn);
            this.port4S2pFileGrpBox.Controls.Add(this.port4FileText);
            this.port4S2pFileGrpBox.Location = new System.Drawing.Point(3, 123);
            this.port4S2pFileGrpBox.Name = "port4S2pFileGrpBox";
            this.port4S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port4S2pFileGrpBox.TabIndex = 25;
            this.port4S2pFileGrpBox.TabStop = false;
            // 
            // port4FileLabel
            // 
            this.port4FileLabel.AutoSize = true;
            this.port4FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port4FileLabel.Location = new System.Drawing.Point(6, 16);
            this.port4FileLabel.Name = "port4FileLabel";
            this.port4FileLabel.Size = new System.Drawing.Size(68, 13);
            this.port4FileLabel.TabIndex = 16;
            this.port4FileLabel.Text = "Port 4 S2P:";
            // 
            // browsePortZBtn
            // 
            this.browsePortZBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortZBtn.Location = new System.Drawing.Point(321, 11);
            this.browsePortZBtn.Name = "browsePortZBtn";
            this.browsePortZBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortZBtn.TabIndex = 21;
            this.browsePortZBtn.Text = "Browse";
            this.browsePortZBtn.UseVisualStyleBackColor = true;
            this.browsePortZBtn.Click += new System.EventHandler(this.browsePortZBtn_Click);
            // 
            // port4FileText
            // 
            this.port4FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port4FileText.Enabled = false;
            this.port4FileText.HideSelection = false;
            this.port4FileText.Location = new System.Drawing.Point(143, 16);
            this.port4FileText.Name = "port4FileText";
            this.port4FileText.ReadOnly = true;
            this.port4FileText.Size = new System.Drawing.Size(172, 20);
            this.port4FileText.TabIndex = 20;
            this.port4FileText.Text = "Select file";
            // 
            // port2S2pFileGrpBox
            // 
            this.port2S2pFileGrpBox.Controls.Add(this.port2FileText);
            this.port2S2pFileGrpBox.Controls.Add(this.browsePortYBtn);
            this.port2S2pFileGrpBox.Controls.Add(this.port2FileLabel);
            this.port2S2pFileGrpBox.Location = new System.Drawing.Point(3, 41);
            this.port2S2pFileGrpBox.Name = "port2S2pFileGrpBox";
            this.port2S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port2S2pFileGrpBox.TabIndex = 23;
            this.port2S2pFileGrpBox.TabStop = false;
            // 
            // port2FileText
            // 
            this.port2FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port2FileText.Enabled = false;
            this.port2FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port2FileText.Location = new System.Drawing.Point(142, 15);
            this.port2FileText.Name = "port2FileText";
            this.port2FileText.ReadOnly = true;
            this.port2FileText.Size = new System.Drawing.Size(172, 20);
            this.port2FileText.TabIndex = 12;
            this.port2FileText.Text = "Select file";
            // 
            // browsePortYBtn
            // 
            this.browsePortYBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortYBtn.Location = new System.Drawing.Point(320, 10);
            this.browsePortYBtn.Name = "browsePortYBtn";
            this.browsePortYBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortYBtn.TabIndex = 13;
            this.browsePortYBtn.Text = "Browse";
            this.browsePortYBtn.UseVisualStyleBackColor = true;
            this.browsePortYBtn.Click += new System.EventHandler(this.browsePortYBtn_Click);
            // 
            // port2FileLabel
            // 
            this.port2FileLabel.AutoSize = true;
            this.port2FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port2FileLabel.Location = new System.Drawing.Point(5, 15);
            this.port2FileLabel.Name = "port2FileLabel";
            this.port2FileLabel.Size = new System.Drawing.Size(68, 13);
            this.port2FileLabel.TabIndex = 7;
            this.port2FileLabel.Text = "Port 2 S2P:";
            // 
            // port3S2pFileGrpBox
            // 
            this.port3S2pFileGrpBox.Controls.Add(this.port3FileLabel);
            this.port3S2pFileGrpBox.Controls.Add(this.browsePortWBtn);
            this.port3S2pFileGrpBox.Controls.Add(this.port3FileText);
            this.port3S2pFileGrpBox.Location = new System.Drawing.Point(3, 82);
            this.port3S2pFileGrpBox.Name = "port3S2pFileGrpBox";
            this.port3S2pFileGrpBox.Size = new System.Drawing.Size(413, 42);
            this.port3S2pFileGrpBox.TabIndex = 24;
            this.port3S2pFileGrpBox.TabStop = false;
            // 
            // port3FileLabel
            // 
            this.port3FileLabel.AutoSize = true;
            this.port3FileLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port3FileLabel.Location = new System.Drawing.Point(5, 16);
            this.port3FileLabel.Name = "port3FileLabel";
            this.port3FileLabel.Size = new System.Drawing.Size(68, 13);
            this.port3FileLabel.TabIndex = 17;
            this.port3FileLabel.Text = "Port 3 S2P:";
            // 
            // browsePortWBtn
            // 
            this.browsePortWBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browsePortWBtn.Location = new System.Drawing.Point(320, 16);
            this.browsePortWBtn.Name = "browsePortWBtn";
            this.browsePortWBtn.Size = new System.Drawing.Size(87, 25);
            this.browsePortWBtn.TabIndex = 19;
            this.browsePortWBtn.Text = "Browse";
            this.browsePortWBtn.UseVisualStyleBackColor = true;
            this.browsePortWBtn.Click += new System.EventHandler(this.browsePortWBtn_Click);
            // 
            // port3FileText
            // 
            this.port3FileText.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.port3FileText.Enabled = false;
            this.port3FileText.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.port3FileText.Location = new System.Drawing.Point(142, 16);
            this.port3FileText.Name = "port3FileText";
            this.port3FileText.ReadOnly = true;
            this.port3FileText.Size = new System.Drawing.Size(172, 20);
            this.port3FileText.TabIndex = 18;
            this.port3FileText.Text = "Select file";
            // 
            // NetworkExtractionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 547);
            this.DialogName = "ManualAdapterRemovalDlg";
            this.Name = "NetworkExtractionDlg";
            this.ShowIcon = false;
            this.Text = "Network Extraction";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.extractPanel.ResumeLayout(false);
            this.portSelectionPanel.ResumeLayout(false);
            this.portPairSelectionGrpBox.ResumeLayout(false);
            this.portPairSelectionGrpBox.PerformLayout();
            this.selectPortGrpBox.ResumeLayout(false);
            this.selectPortGrpBox.PerformLayout();
            this.estimatedLengthsGrpBox.ResumeLayout(false);
            this.selectDUTPortTypeGGrpBox.ResumeLayout(false);
            this.selectDUTPortTypeGGrpBox.PerformLayout();
            this.port4EstimatedLengthPanel.ResumeLayout(false);
            this.port4EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port4EstimatedLengthPE)).EndInit();
            this.port1EstimatedLengthPanel.ResumeLayout(false);
            this.port1EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port1EstimatedLengthPE)).EndInit();
            this.port2EstimatedLengthPanel.ResumeLayout(false);
            this.port2EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port2EstimatedLengthPE)).EndInit();
            this.port3EstimatedLengthPanel.ResumeLayout(false);
            this.port3EstimatedLengthPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.port3EstimatedLengthPE)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            this.fileSelectionPanel.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.calAFileSelectionWNtwPort.ResumeLayout(false);
            this.calANtwkPortGrpBox.ResumeLayout(false);
            this.calANtwkPortGrpBox.PerformLayout();
            this.fileAGrpBox.ResumeLayout(false);
            this.fileAGrpBox.PerformLayout();
            this.calAFileSelection.ResumeLayout(false);
            this.fileAGrpBoxAlt.ResumeLayout(false);
            this.fileAGrpBoxAlt.PerformLayout();
            this.calBGrpBox.ResumeLayout(false);
            this.calBFileSelectionWNtwPort.ResumeLayout(false);
            this.calBNtwkPortGrpBox.ResumeLayout(false);
            this.calBNtwkPortGrpBox.PerformLayout();
            this.fileBGrpBox.ResumeLayout(false);
            this.fileBGrpBox.PerformLayout();
            this.calBFileSelection.ResumeLayout(false);
            this.fileBGrpBoxAlt.ResumeLayout(false);
            this.fileBGrpBoxAlt.PerformLayout();
            this.zeroMatchPanel.ResumeLayout(false);
            this.zeroMatchPanel.PerformLayout();
            this.savePanel.ResumeLayout(false);
            this.savePanel.PerformLayout();
            this.s2PFilePanel.ResumeLayout(false);
            this.port1S2pFileGrpBox.ResumeLayout(false);
            this.port1S2pFileGrpBox.PerformLayout();
            this.port4S2pFileGrpBox.ResumeLayout(false);
            this.port4S2pFileGrpBox.PerformLayout();
            this.port2S2pFileGrpBox.ResumeLayout(false);
            this.port2S2pFileGrpBox.PerformLayout();
            this.port3S2pFileGrpBox.ResumeLayout(false);
            this.port3S2pFileGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
