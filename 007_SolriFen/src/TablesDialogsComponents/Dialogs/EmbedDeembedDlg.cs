/*
 * Builds a table of embedding and de-embedding networks for the active channel's VNA ports and
 * sends it to that channel's IEmbeddingDeembedding object when Apply is pressed. Each table row is
 * only a comma-separated text: createTableItem writes it from the controls, and
 * createTableItemFromMT writes it from a stored IEdeCircuit. decodeTableItemString reads it back
 * into the controls for Modify, and decodeTableItemStringForMT turns it into a new circuit during
 * Apply, so all four must agree on field order, unit suffixes and circuit-type tokens. Rows reload
 * from the channel whenever the dialog becomes visible or the active channel changes. Print Table
 * pages the rows through a PrintDocument handler that keeps its progress in fields between pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BrireZo;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class EmbedDeembedDlg : BaseDialogControl
    {
        private string[] networkConfigList = new string[9];
        /// <summary>
        /// Path of the last S2P file chosen or added. The starting text is only a placeholder;
        /// createTableItem checks s2PFileTB.Text, not this field, before accepting an S2P row.
        /// </summary>
        private string S2PFileName = "No File Loaded";
        private string S4PFileName = "No File Loaded";
        /// <summary>
        /// Scratch row text shared by the builders and the table writers. createTableItem or
        /// createTableItemFromMT fill it, then addItemToTable or replaceItemInTable read it, so
        /// each build must be followed by its write before another build overwrites it.
        /// </summary>
        private string tableItemString;
        /// <summary>
        /// True while a table row is being edited. Code writes the field directly where the row may
        /// no longer exist, and uses IsModifyItem where the row's color must change as well.
        /// </summary>
        private bool isModifyItem = false;
        /// <summary>
        /// Index into embedDeembedTabelListView.Items of the row being edited.
        /// deleteNetworkButton_Click shifts it down when an earlier row is removed, so it keeps
        /// pointing at the same row.
        /// </summary>
        private int itemIndexToModify = 0;
        /// <summary>
        /// The active channel's embedding/de-embedding object. It supplies stored circuits, blank
        /// circuits, the S4P port mapping and the ignored-term settings, and it receives the new
        /// circuit list on Apply. It is set to null when the active channel changes and fetched
        /// again by updateLocalVariable.
        /// </summary>
        private IEmbeddingDeembedding embedDeembed = null;
        private List<IEdeCircuit> edeCirList = null;
        private string TableItemString
        { get { return tableItemString; }
          set { tableItemString = value; }
        }
        /// <summary>
        /// Setting true first turns every row black and then turns the row at itemIndexToModify
        /// blue, so itemIndexToModify must already hold a valid row index. Setting false turns only
        /// that one row black again.
        /// </summary>
        private bool IsModifyItem
        { get { return isModifyItem; }
          set
            {
                isModifyItem = value;
                if (value)
                {
                    defaultTextColor();
                    embedDeembedTabelListView.Items[itemIndexToModify].ForeColor = Color.Blue;
                    this.Invalidate();
                }
                else
                {
                    embedDeembedTabelListView.Items[itemIndexToModify].ForeColor = Color.Black;
                }

            }
        }
        
        
        /// <summary>
        /// Creates the list on first use, so sendNetworkToMT can call Clear without a null check.
        /// The same instance is emptied and refilled on every Apply.
        /// </summary>
        private List<IEdeCircuit> EdeCirList
        {
            get
            {
                if (edeCirList == null)
                    edeCirList = new List<IEdeCircuit>();
                return edeCirList;
            }

            set
            { edeCirList = value; }
        }
        private IEmbeddingDeembedding EmbedDeembed
        {
            get { return embedDeembed; }
            set { embedDeembed = value; }

        }

        /// <summary>
        /// InitializeComponent sets plain "Ohm" captions. After it runs, the resistance and
        /// impedance labels are rewritten with Terminator.GreekOmega, the same symbol the row texts
        /// put after ohm values and that TrimUnit and TrimUnitDbStan strip.
        /// </summary>
        public EmbedDeembedDlg()
        {
            InitializeComponent();
            RresistanceLabel.Text = "Resistance (" + Terminator.GreekOmega + ")";
            TImpedanceLabel.Text = "Impedance (" + Terminator.GreekOmega + ")";
            z_EvenLO.Text = "Z0-Even (" + Terminator.GreekOmega + ")";
            z_OddLO.Text = "Z0-Odd (" + Terminator.GreekOmega + ")";
            resistance4PLO.Text = "Resistance (" + Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Read from the system configuration on each access, so the port list matches the test-set
        /// state at the moment the dialog reloads.
        /// </summary>
        private bool ExtTestSetConnected
        {
            get
            {
                return SystemControl.Configuration.IsExternalPortsTestSetOn;
            }
        }
        private void UpdatePortConfig()
        {
            // The list is rebuilt here rather than kept from InitializeComponent. With the
            // external test set on, four single ports and six port pairs are offered, in the index
            // order 0–9 that createTableItem and decodeTableItemString map. Otherwise only Port 1
            // and Port 2 are offered, at indices 0 and 1.
            vnaPortConfigSel.Items.Clear();
            if (ExtTestSetConnected)
            {
                vnaPortConfigSel.Items.AddRange(new object[] { "Port 1", "Port 2", "Port 3", "Port 4",
                "Ports 1,2", "Ports 1,3", "Ports 1,4", "Ports 2,3", "Ports 2,4", "Ports 3,4"});
            }
            else
            {
                vnaPortConfigSel.Items.AddRange(new object[] { "Port 1", "Port 2" });
            }
        }
        /// <summary>
        /// Called with true when the dialog becomes visible and with false when it is hidden.
        /// Showing records the channel's current application, hooks channel changes and reloads the
        /// table; hiding unhooks. Removing with a new delegate works because delegates compare
        /// equal by target and method.
        /// </summary>
        protected virtual  void SubscribeEvents(Boolean subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                Channels.ActiveChannelChangeEvent += new EventHandler(Channels_ActiveChannelChangeEvent);
                updateLocalVariable();
            }
            else
            {
                Channels.ActiveChannelChangeEvent -= new EventHandler(Channels_ActiveChannelChangeEvent);
            }
        }
        /// <summary>
        /// A different active channel has its own EmbeddingDeembedding object, so the cached one is
        /// dropped and the table is reloaded from the new channel. Rows added but not yet applied
        /// are discarded by that reload.
        /// </summary>
        void Channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            embedDeembed = null;
            updateLocalVariable();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {   
            base.OnVisibleChanged(e);
            
            // The subscription follows every show and hide of the dialog. It is skipped only when
            // Channels is null.
            if (Channels != null) 
                this.SubscribeEvents(this.Visible);
        }
        /// <summary>
        /// This method update the local variable used in the dialog from MT variable
        /// storage.
        /// </summary>
        private void updateLocalVariable()
        {
            // The order matters here. The port list must be rebuilt before defaultComboSelection
            // selects index 0, and EmbedDeembed must be fetched before its EmbedList is read.
            UpdatePortConfig();
            this.EmbedDeembed = Channels.ActiveChannel.TransmisionReflection.EmbeddingDeembedding;
            // File names and their text boxes are reset so that a path chosen for a previous
            // channel is not reused by Add.
            S2PFileName = "No File Loaded"; s2PFileTB.Text = ""; S4PFileName = "No File Loaded";
            s4pFileNameTxtBox.Text = "";
            // The field is cleared directly, not through IsModifyItem. The setter would recolor a
            // row by index in a table that is about to be emptied.
            isModifyItem = false;
            defaultComboSelection();
            embedDeembedTabelListView.Items.Clear();
            if (EmbedDeembed.EmbedList.Count != 0)
            {
                foreach (IEdeCircuit ec in EmbedDeembed.EmbedList)
                {
                    // Each stored circuit becomes one row. createTableItemFromMT leaves the row
                    // text in TableItemString, and addItemToTable places it in the group of the
                    // returned port.
                    EDEPortNum port = createTableItemFromMT(ec);
                    addItemToTable(port);
                }
            }
            // No row is selected after a reload, so Add is enabled and Modify/Delete are disabled.
            enableApplyDisableModDelete(true);
        }

        /// <summary>
        /// Resets every row to black, so at most one row is blue while a row is being edited.
        /// </summary>
        private void defaultTextColor()
        {
            for (int i = 0; i < embedDeembedTabelListView.Items.Count; i++)
            {
                embedDeembedTabelListView.Items[i].ForeColor = Color.Black;
            } 
        }
        private void defaultComboSelection()
        {
            // Index 0 is Port 1 in the port list and Air in each dielectric list. This relies on
            // UpdatePortConfig having already filled the port list.
            vnaPortConfigSel.SelectedIndex = 0;
            TDielectricComboBox.SelectedIndex = 0;
            TDielectric4PEvenComboBox.SelectedIndex = 0;
            TDielectric4POddComboBox.SelectedIndex = 0;
        }
        private void networkRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Radio buttons raise CheckedChanged both when checked and when unchecked, and only
            // the newly checked one acts here. It shows its own parameter group and hides the
            // other four. The cases match the control Name strings set in InitializeComponent, so
            // renaming a control means changing its case here too.
            string name = ((RadioButton)sender).Name;
            if (((RadioButton)sender).Checked)
            {
                switch (name)
                {
                    case ("LCircuitSelection"):
                        lCktGrpBox.Visible = true; 
                        rCktGrpBox.Visible = false;
                        cCktGrpBox.Visible = false;
                        tLineGrpBox.Visible = false;
                        s2pFileGrpBox.Visible = false;
                        break;
                    case ("CCktSelection"):
                        lCktGrpBox.Visible = false;
                        rCktGrpBox.Visible = false;
                        cCktGrpBox.Visible = true;
                        tLineGrpBox.Visible = false;
                        s2pFileGrpBox.Visible = false;
                        break;
                    case ("RCircuitRadioButton"):
                        lCktGrpBox.Visible = false;
                        rCktGrpBox.Visible = true;
                        cCktGrpBox.Visible = false;
                        tLineGrpBox.Visible = false;
                        s2pFileGrpBox.Visible = false;
                        break;
                    case ("TLineRadioButton"):
                        lCktGrpBox.Visible = false;
                        rCktGrpBox.Visible = false;
                        cCktGrpBox.Visible = false;   
                        tLineGrpBox.Visible = true;
                        s2pFileGrpBox.Visible = false;
                        // Index 4 is "Other" in the dielectric list. The numeric dielectric box
                        // shows only for that entry, and createTableItem appends the typed value
                        // only while the box is visible.
                        if (TDielectricComboBox.SelectedIndex == 4)
                            TDielectricPE.Visible = true;
                        else
                            TDielectricPE.Visible = false;
                        break;
                    case ("S2PFileRadioButton"):
                        lCktGrpBox.Visible = false;
                        rCktGrpBox.Visible = false;
                        cCktGrpBox.Visible = false;
                        tLineGrpBox.Visible = false;
                        s2pFileGrpBox.Visible = true;
                        break;

                }
                // Add is re-enabled and Modify/Delete disabled. Modify mode itself is not cleared
                // here, so pressing Add then still replaces the row being edited.
                enableApplyDisableModDelete(true);
            }
        }

        private void network4PRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as networkRadioButton_CheckedChanged, applied to the four-port panels.
            // The transmission-line case sets the odd and even custom dielectric boxes visible or
            // hidden, each from its own list.
            string name = ((RadioButton)sender).Name;
            if (((RadioButton)sender).Checked)
            {
                switch (name)
                {
                    case ("lckt4PSelection"):
                        lCkt4PPanel.Visible = true;
                        resistance4PPanel.Visible = false;
                        capacitance4PPanel.Visible = false;
                        tLine4PPanel.Visible = false;
                        s4pFilePanel.Visible = false;
                        break;
                    case ("cCkt4PSelection"):
                        lCkt4PPanel.Visible = false;
                        resistance4PPanel.Visible = false;
                        capacitance4PPanel.Visible = true;
                        tLine4PPanel.Visible = false;
                        s4pFilePanel.Visible = false;
                        break;
                    case ("rCkt4PSelection"):
                        lCkt4PPanel.Visible = false;
                        resistance4PPanel.Visible = true;
                        capacitance4PPanel.Visible = false;
                        tLine4PPanel.Visible = false;
                        s4pFilePanel.Visible = false;
                        break;
                    case ("tLine4PSelection"):
                        lCkt4PPanel.Visible = false;
                        resistance4PPanel.Visible = false;
                        capacitance4PPanel.Visible = false;
                        tLine4PPanel.Visible = true;
                        s4pFilePanel.Visible = false;
                        if (TDielectric4PEvenComboBox.SelectedIndex == 4)
                            tLine4PDielectricEvenPE.Visible = true;
                        else
                            tLine4PDielectricEvenPE.Visible = false;
                        if (TDielectric4POddComboBox.SelectedIndex == 4)
                            tLine4PDielectricOddPE.Visible = true;
                        else
                            tLine4PDielectricOddPE.Visible = false;
                        break;
                    case ("s4pFileSelection"):
                        lCkt4PPanel.Visible = false;
                        resistance4PPanel.Visible = false;
                        capacitance4PPanel.Visible = false;
                        tLine4PPanel.Visible = false;
                        s4pFilePanel.Visible = true;
                        break;

                }
                enableApplyDisableModDelete(true);
            }
        }
        /// <summary>
        /// Handle enabling/Disbling of non-predefine Transmission line
        /// dielectric insertion
        /// </summary>
        private void TDielectricComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 4 is the "Other" entry. The box's visibility later decides whether
            // createTableItem writes "(value)" after the label.
            if (TDielectricComboBox.SelectedIndex == 4)
                TDielectricPE.Visible = true;
            else
                TDielectricPE.Visible = false;
        }
        private void TDielectric4POddComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the odd-mode dielectric of the four-port line. Its visibility decides
            // whether createTableItem appends the odd value in parentheses.
            if (TDielectric4POddComboBox.SelectedIndex == 4)
                tLine4PDielectricOddPE.Visible = true;
            else
                tLine4PDielectricOddPE.Visible = false;
        }
        private void TDielectric4PEvenComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule for the even-mode dielectric of the four-port line, read by
            // createTableItem for the even part of the row.
            if (TDielectric4PEvenComboBox.SelectedIndex == 4)
                tLine4PDielectricEvenPE.Visible = true;
            else
                tLine4PDielectricEvenPE.Visible = false;
        }
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // The sub-dialog name selects the converter in DialogCollections. changeDialog_Click
            // runs first, and the converted length is read from that same converter entry
            // afterwards.
            subDialogName = "ConvertPsToMmDialog";
            
            changeDialog_Click(sender, e);
            try
            {
                // NumericUpDown.Value throws when set outside Minimum..Maximum, so the converted
                // length is clamped first. A result above the maximum is written as the maximum,
                // and one below the minimum as the minimum. A failed cast or conversion is only
                // logged and leaves the length box unchanged.
                decimal lengthInMM = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (lengthInMM > TLengthPE.Maximum)
                {
                    lengthInMM = TLengthPE.Maximum;
                }
                else if (lengthInMM < TLengthPE.Minimum)
                {
                    lengthInMM = TLengthPE.Minimum;
                }
                TLengthPE.Value = lengthInMM;
            }
            catch (Exception gEx) { WriteInfoToEventLog(gEx.Message); }
        }
        /// <summary>
        /// Same converter flow as psToMMPictureBox_Click, but the clamped result goes to the
        /// four-port line's length box.
        /// </summary>
        private void psToMM4PPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            
            changeDialog_Click(sender, e);
            try
            {
                decimal lengthInMM = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (lengthInMM > tLine4PLengthPE.Maximum)
                {
                    lengthInMM = tLine4PLengthPE.Maximum;
                }
                else if (lengthInMM < tLine4PLengthPE.Minimum)
                {
                    lengthInMM = tLine4PLengthPE.Minimum;
                }
                tLine4PLengthPE.Value = lengthInMM;
            }
            catch (Exception gEx) { WriteInfoToEventLog(gEx.Message); }
        }
        /// <summary>
        /// Handle Add/Change network event
        /// </summary>
        private void applyNetworkButton_Click(object sender, EventArgs e)
        {
           try
            {
                // The check counts rows across all groups and refuses more than 50. It runs before
                // the modify test, so replacing a row is also refused while the table holds 50
                // rows.
                if (embedDeembedTabelListView.Items.Count > 49)
                {
                    MessageBox.Show(this, "Networks exceed maximum allowed.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                EDEPortNum selPort;
                DUTType type = DUTType.DUT2Port;
                // createTableItem reports the DUT kind through the ref parameter, and the row text
                // ends up in TableItemString. A missing or invalid S2P/S4P file throws from here
                // before the table is touched.
                selPort = createTableItem(ref type);
                // An empty table has no row to replace, so modify mode is dropped and the new row
                // is added instead of indexing an empty list.
                if (embedDeembedTabelListView.Items.Count <= 0)
                    if (isModifyItem)
                        isModifyItem = false;
                if (!isModifyItem)
                    addItemToTable(selPort);
                else
                    replaceItemInTable(selPort);
            }
            catch (VNAArgumentException aEx)
            {
                // Only the file-invalid code is shown in a message box. Other codes of this
                // exception type are caught and produce no message.
                if (aEx.ErrorCode == ExceptionEnum.VNAArgumentFileInvalid)
                {
                    MessageBox.Show(this, aEx.Message, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs even after an error, so modify mode always ends here and the edited row
                // turns black. If a replace failed, the user must press Modify again.
                if (isModifyItem)
                {
                    IsModifyItem = false;
                }
                enableApplyDisableModDelete(true);
            }
        }
        /// <summary>
        /// Builds the S4P tail of a row from a stored circuit, in the same layout createTableItem
        /// writes for a new S4P row, so decodeTableItemStringForMT can parse both. Example: ",
        /// P1-&gt;P1, P2-&gt;P2, P3-&gt;P3, P4-&gt;P4 , TermsIgnored:: _S11_S22,1", where the last
        /// field is the transmission set-to value.
        /// </summary>
        private string createS4PItemFromMT(IEdeCircuit ec)
        {
            string itemString = "";
            string port1Assign = "P1->" + GetPortAssignment(ec.S4PPortsAssignment[PortNumberEnum.PORT1]);
            string port2Assign = "P2->" + GetPortAssignment(ec.S4PPortsAssignment[PortNumberEnum.PORT2]);
            string port3Assign = "P3->" + GetPortAssignment(ec.S4PPortsAssignment[PortNumberEnum.PORT3]);
            string port4Assign = "P4->" + GetPortAssignment(ec.S4PPortsAssignment[PortNumberEnum.PORT4]);

            bool isignoreTerm = false;
            string ignoreTermStr = " , TermsIgnored:: ";

            itemString += ", " + port1Assign + ", " + port2Assign + ", " + port3Assign + ", " + port4Assign;
            // Each flagged term adds "_" plus its enum name, which GetAppropSparam maps back.
            // Unflagged terms add nothing.
            foreach (KeyValuePair<SparamSXPEnum, bool> term in ec.IsS4PTermsIgnore)
            {
                if (term.Value)
                {
                    isignoreTerm = true;
                    ignoreTermStr += "_" + term.Key.ToString();
                }
            }
            // The ignored-terms part and the set-to value are written only when at least one term
            // is flagged. Otherwise the row ends after the fourth port mapping.
            if (isignoreTerm)
            {
                string setTo = ec.S4PTransmissionTermSetTo.ToString();
                itemString += ignoreTermStr + "," + setTo;
            }
            return itemString;
        }
        /// <summary>
        /// Rebuilds a row text from a stored circuit, writing TableItemString and returning the
        /// port that addItemToTable groups by. Model values are scaled to the units the row shows,
        /// the reverse of TrimUnitDbStan: Cap1 × 1e12 gives pF, Ind1 × 1e9 gives nH, Length × 1000
        /// gives mm, LineLoss / 1000 gives dB/mm and RefFrequency / 1e9 gives GHz.
        /// </summary>
        private EDEPortNum createTableItemFromMT(IEdeCircuit ec)
        {
            EDEPortNum selPort = EDEPortNum.PORT1;
            DUTType type = DUTType.DUT2Port;
            // Port pairs switch the DUT kind to four-port, which writes ", 4 Port DUT". Single
            // ports keep the two-port default.
            switch (ec.CalPort)
            {
                case (CalPort.PORT1):
                    TableItemString = "Port 1";
                    selPort = EDEPortNum.PORT1; break;
                case (CalPort.PORT2):
                    TableItemString = "Port 2";
                    selPort = EDEPortNum.PORT2; break;
                case (CalPort.PORT3):
                    TableItemString = "Port 3";
                    selPort = EDEPortNum.PORT3; break;
                case (CalPort.PORT4):
                    TableItemString = "Port 4";
                    selPort = EDEPortNum.PORT4; break;
                case (CalPort.PORT12):
                    TableItemString = "Port 1-2";
                    selPort = EDEPortNum.PORT12;
                    type = DUTType.DUT4Port;
                    break;
                case (CalPort.PORT13):
                    TableItemString = "Port 1-3";
                    selPort = EDEPortNum.PORT13;
                    type = DUTType.DUT4Port;
                    break;
                case (CalPort.PORT14):
                    TableItemString = "Port 1-4";
                    selPort = EDEPortNum.PORT14;
                    type = DUTType.DUT4Port;
                    break;
                case (CalPort.PORT23):
                    TableItemString = "Port 2-3";
                    selPort = EDEPortNum.PORT23;
                    type = DUTType.DUT4Port;
                    break;
                case (CalPort.PORT24):
                    TableItemString = "Port 2-4";
                    selPort = EDEPortNum.PORT24;
                    type = DUTType.DUT4Port;
                    break;
                case (CalPort.PORT34):
                    TableItemString = "Port 3-4";
                    selPort = EDEPortNum.PORT34;
                    type = DUTType.DUT4Port;
                    break;
                default:
                    break;
            }
            // Any EmbedType other than Embedding is written as "De-embedded".
            if (ec.EmbedType == EmbedType.Embedding)
                TableItemString += ", Embedded";
            else
                TableItemString += ", De-embedded";

            if (type == DUTType.DUT4Port)
                TableItemString += ", 4 Port DUT";
            else
                TableItemString += ", 2 Port DUT";

            // The label written here is the token that decodeTableItemStringForMT switches on in
            // field 3, and the value fields follow in the order that method reads them. The four
            // LC combinations write capacitance before inductance, matching fields 4 and 5.
            switch (ec.CircuitType)
            {
                case (CircuitType.CSLP_Circuit2P):
                case (CircuitType.CPLS_Circuit2P):
                case (CircuitType.LSCP_Circuit2P):
                case (CircuitType.LPCS_Circuit2P):
                    TableItemString += ", " + decodeCircuitType(ec.CircuitType) + ", " +
                        Trim0(ec.Cap1 * 1e12) + "pF, " + Trim0(ec.Ind1 * 1e9) + "nH";
                    break;
                case (CircuitType.C_Circuit4P):
                case (CircuitType.CS_Circuit2P):
                case (CircuitType.CP_Circuit2P):
                    TableItemString += ", " + decodeCircuitType(ec.CircuitType) + ", " +
                        Trim0(ec.Cap1 * 1e12) + "pF";
                    break;
                case (CircuitType.L_Circuit4P):
                case (CircuitType.LS_Circuit2P):
                case (CircuitType.LP_Circuit2P):
                    TableItemString += ", " + decodeCircuitType(ec.CircuitType) + ", " +
                        Trim0(ec.Ind1 * 1e9) + "nH";
                    break;
                case (CircuitType.RS_Circuit2P):
                    TableItemString += ", " + decodeCircuitType(ec.CircuitType) + ", " +
                         Trim0(ec.Resistance) + Terminator.GreekOmega;
                    break;
                case (CircuitType.RP_Circuit2P):
                    TableItemString += ", " + decodeCircuitType(ec.CircuitType) + ", " +
                         Trim0(ec.Resistance) + Terminator.GreekOmega;
                    break;
                case (CircuitType.R_Circuit4P):
                    TableItemString += ", " + decodeCircuitType(ec.CircuitType) + ", " +
                         Trim0(ec.Resistance) + Terminator.GreekOmega;
                    break;
                // The field order here is impedance, length, loss, frequency, dielectric.
                // decodeTableItemStringForMT reads them in that order from fields 4 to 8.
                case (CircuitType.T_Line2P):
                    TableItemString += ", T_Line2P, " + Trim0(ec.LineImpedance) +
                        Terminator.GreekOmega + ", " + Trim0(ec.Length * 1000) + "mm, " +
                        Trim0(ec.LineLoss / 1000) + "dB/mm, " + Trim0(ec.RefFrequency / 1e9)
                        + "GHz, " + decodeTDielectric(ec.RelDielectric);
                    break;
                // After length and frequency, decodeTLine4P adds the odd block and then the even
                // block on new lines. The parsers strip the line breaks and the "Odd:"/"Even:"
                // prefixes, so those values become fields 6 to 11.
                case (CircuitType.T_Line4P):

                    TableItemString += ", T_Line4P, " + Trim0(ec.Length * 1000) + "mm, " +
                        Trim0(ec.RefFrequency / 1e9) + "GHz, " + decodeTLine4P(ec);
                    break;
                // IsSwapPort is written as the bool's text, "True" or "False". Both decoders
                // compare this field against "True".
                case (CircuitType.S2P_File):
                    TableItemString += ", S2P_File, " + ec.S2PFileSpec +
                        ", " + ec.IsSwapPort;
                    break;
                case (CircuitType.S4P_File):
                    TableItemString += ", S4P_File, " + ec.S4PFileSpec +
                        createS4PItemFromMT(ec);
                    break;
            }
            return selPort;
        }

        private string decodeTLine4P(IEdeCircuit ec)
        {
            // The starting " " is replaced below, not kept. The result is a newline, the odd
            // impedance, loss per mm and dielectric label, then ", ", a newline and the same three
            // values for even mode.
            string TLineSpec = " ";
            string odd = Environment.NewLine + "Odd: " +
            Trim0(ec.ImpedanceOdd) + Terminator.GreekOmega + ", " + Trim0(ec.LossOdd / 1000) + "dB/mm, " +
            decodeTDielectric(ec.RelDieletricOdd);
            string even = Environment.NewLine + "Even:" +
            Trim0(ec.ImpedanceEven) + Terminator.GreekOmega + ", " + Trim0(ec.LossEven / 1000) + "dB/mm, " +
            decodeTDielectric(ec.RelDieletricEven);
            TLineSpec = odd + ", " + even;
            return TLineSpec;
        }

        /// <summary>
        /// This function decode the circuit enumeration into string that best describe the circuit details.
        /// </summary>
        private string decodeCircuitType(CircuitType circuitType)
        {
            // Only the four LC combinations get readable labels. Every other listed type returns
            // its enum name, which is the token the decoders look for; an unlisted type returns an
            // empty string.
            string cktTypeString = "";
            switch (circuitType)
            {
                    
                case (CircuitType.CPLS_Circuit2P):
                    cktTypeString = "C(P)-L(S)";
                    break;
                case (CircuitType.CSLP_Circuit2P):
                    cktTypeString = "C(S)-L(P)";
                    break;
                case (CircuitType.LPCS_Circuit2P):
                    cktTypeString = "L(P)-C(S)";
                    break;
                case (CircuitType.LSCP_Circuit2P):
                    cktTypeString = "L(S)-C(P)";
                    break;
                case (CircuitType.RP_Circuit2P):
                    cktTypeString = "RP_Circuit2P";
                    break;
                case (CircuitType.RS_Circuit2P):
                    cktTypeString = "RS_Circuit2P";
                    break;
                case (CircuitType.LS_Circuit2P):
                    cktTypeString = "LS_Circuit2P";
                        break;
                case (CircuitType.LP_Circuit2P):
                    cktTypeString = "LP_Circuit2P";
                    break;
                case (CircuitType.L_Circuit4P):
                    cktTypeString = "L_Circuit4P";
                    break;
                case (CircuitType.CP_Circuit2P):
                    cktTypeString = "CP_Circuit2P";
                    break;
                case (CircuitType.CS_Circuit2P):
                    cktTypeString = "CS_Circuit2P";
                    break;
                case (CircuitType.C_Circuit4P):
                    cktTypeString = "C_Circuit4P";
                    break;
                case (CircuitType.R_Circuit4P):
                    cktTypeString = "R_Circuit4P";
                    break;
                case (CircuitType.T_Line2P):
                    cktTypeString = "T_Line2P";
                    break;
                case (CircuitType.T_Line4P):
                    cktTypeString = "T_Line4P";
                    break;
                case (CircuitType.S2P_File):
                    cktTypeString = "S2P File";
                    break;
                case (CircuitType.S4P_File):
                    cktTypeString = "S4P File";
                    break;
               
            }
            return cktTypeString;
        }
        private string decodeTDielectric(double dielectric)
        {
            string dielectricString = "";
            // The value's default ToString text must match exactly, so only these stored values
            // get a named label. A stored 2.1 prints as "2.1", which is why Teflon has a second
            // case. Any other value, e.g. 3.5, becomes "Other(3.5)", which GetDielectricValue and
            // decodeTableItemString parse back.
            string localDielectric = dielectric.ToString().Trim();
            switch (localDielectric)
            {
                case "1.000649":
                    dielectricString = "Air(1.000649)"; break;
                case "2.26":
                    dielectricString = "Polyethylene(2.26)"; break;
                case "2.10":
                case "2.1":
                    dielectricString = "Teflon(2.10)"; break;
                case "1.69":
                    dielectricString = "MicroporousTeflon(1.69)"; break;
                default:
                    dielectricString = "Other(" + dielectric.ToString() + ")"; break;
            }
            return dielectricString;
        }
        /// <summary>
        /// Gives the target half of the "P1-&gt;P3" notation. A value outside the four ports yields
        /// an empty string, which GetAppropriatePortAssign later reads as Port 4.
        /// </summary>
        private string GetPortAssignment(PortNumberEnum p)
        {
            string rPort = "";

            switch (p)
            {
                case (PortNumberEnum.PORT1):
                    rPort = "P1";
                    break;
                case (PortNumberEnum.PORT2):
                    rPort = "P2";
                    break;
                case (PortNumberEnum.PORT3):
                    rPort = "P3";
                    break;
                case (PortNumberEnum.PORT4):
                    rPort = "P4";
                    break;
            }
            return rPort;
        }
        /// <summary>
        /// This function decode the selection of components to generate the string that is display in the
        /// table.
        /// </summary>
        private EDEPortNum createTableItem(ref DUTType type)
        {
            // The combo index maps to a port and a DUT kind in the same order that
            // UpdatePortConfig lists the entries. Indices 4 to 9 are port pairs and make the DUT
            // four-port.
            EDEPortNum selPort = EDEPortNum.PORT1;
            switch (vnaPortConfigSel.SelectedIndex)
            {
                case 0:
                    TableItemString = "Port 1";
                    selPort = EDEPortNum.PORT1;
                    type = DUTType.DUT2Port;
                    break;
                case 1:
                    TableItemString = "Port 2";
                    selPort = EDEPortNum.PORT2;
                    type = DUTType.DUT2Port;
                    break;
                case 2:
                    TableItemString = "Port 3";
                    selPort = EDEPortNum.PORT3;
                    type = DUTType.DUT2Port;
                    break;
                case 3:
                    TableItemString = "Port 4";
                    type = DUTType.DUT2Port;
                    selPort = EDEPortNum.PORT4;
                    break;
                case 4:
                    TableItemString = "Port 1-2";
                    type = DUTType.DUT4Port;
                    selPort = EDEPortNum.PORT12;
                    break;
                case 5:
                    TableItemString = "Port 1-3";
                    type = DUTType.DUT4Port;
                    selPort = EDEPortNum.PORT13;
                    break;
                case 6:
                    TableItemString = "Port 1-4";
                    type = DUTType.DUT4Port;
                    selPort = EDEPortNum.PORT14;
                    break;
                case 7:
                    TableItemString = "Port 2-3";
                    type = DUTType.DUT4Port;
                    selPort = EDEPortNum.PORT23;
                    break;
                case 8:
                    TableItemString = "Port 2-4";
                    type = DUTType.DUT4Port;
                    selPort = EDEPortNum.PORT24;
                    break;
                case 9:
                    TableItemString = "Port 3-4";
                    type = DUTType.DUT4Port;
                    selPort = EDEPortNum.PORT34;
                    break;
            }

            // Any state other than the Embedding button being checked is recorded as De-embedded.
            if (embedRadioButton.Checked)
                TableItemString += ", Embedded";
            else
                TableItemString += ", De-embedded";

            string portAssign;
            string TLineSpec;
            if (type == DUTType.DUT2Port)
            {
                portAssign = "";
                // The trailing space after "DUT" does no harm because the decoders trim each
                // field. Example: Port 2 with a series L of 1.5 nH gives "Port 2, De-embedded, 2
                // Port DUT , LS_Circuit2P, 1.5nH".
                TableItemString += ", 2 Port DUT ";
                // The network buttons are checked in a fixed order. If none is checked, nothing is
                // appended after the DUT kind.
                if (LCircuitSelection.Checked)
                {
                    if (lParallelBtn.Checked)
                        TableItemString += ", LP_Circuit2P, " + Trim0(LCInductancePE.Value) + "nH";
                    else
                    TableItemString += ", LS_Circuit2P, " + Trim0(LCInductancePE.Value) + "nH";
                    
                }
                else if (RCircuitRadioButton.Checked)
                {
                    if (rParallelBtn.Checked)
                        portAssign = ", RP_Circuit2P, ";
                    else
                        portAssign = ", RS_Circuit2P, ";
                        
                    TableItemString += portAssign + Trim0(RResistancePE.Value) + Terminator.GreekOmega;
                }
                else if (CCktSelection.Checked)
                {
                    if (cParallelBtn.Checked)
                        portAssign = ", CP_Circuit2P, ";
                    else
                        portAssign = ", CS_Circuit2P, ";
                        
                    TableItemString += portAssign + Trim0(LCCapacitancePE.Value) + "pF";
                    
                }
                else if (TLineRadioButton.Checked)
                {
                    // Values are written in the units the controls show (ohm, mm, dB/mm, GHz).
                    // TrimUnitDbStan converts them to model units only when Apply runs.
                    TLineSpec = ", T_Line2P, " + Trim0(TImpedancePE.Value) +
                        Terminator.GreekOmega + ", " + Trim0(TLengthPE.Value) + "mm, " +
                        Trim0(TLossPE.Value) + "dB/mm, " + Trim0(TLossFreqPE.Value)
                        + "GHz, " + TDielectricComboBox.Text;
                    TableItemString += TLineSpec;
                    // Only for "Other" is the typed value added, giving e.g. "Other(3.5)". The
                    // named entries already carry their value inside their label.
                    if (TDielectricPE.Visible)
                        TableItemString += "(" + Trim0(TDielectricPE.Value) + ")";
                }
                else if (S2PFileRadioButton.Checked)
                {
                    // An empty path and a path with no file behind it both raise the file-invalid
                    // exception, which applyNetworkButton_Click shows, so no row is added.
                    if (s2PFileTB.Text == string.Empty)
                    {
                        throw new VNAArgumentException (ExceptionEnum.VNAArgumentFileInvalid, 
                            "S2P file not loaded", "Invalid File");
                    }
                    S2PFileName = s2PFileTB.Text;
                    if (!File.Exists(S2PFileName))
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAArgumentFileInvalid,
                            "File " + S2PFileName + " not found", "Invalid File");
                    }
                    // The swap choice follows the path as "True" or "False".
                    TableItemString += ", S2P_File, " + S2PFileName +
                        ", " + revertSParamCheckBox.Checked;
                }
            }
            else
            {
                TableItemString += ", 4 Port DUT ";
                if (lckt4PSelection.Checked)
                {
                    TableItemString += ", L_Circuit4P, " + Trim0(inductance4PPE.Value) + "nH ";
                }
                else if (cCkt4PSelection.Checked)
                {
                    TableItemString += ", C_Circuit4P, " + Trim0(capacitance4PPE.Value) + "pF ";
                }
                else if (rCkt4PSelection.Checked)
                {
                    TableItemString += ", R_Circuit4P, " + Trim0(resistance4PPE.Value) +
                        Terminator.GreekOmega;
                }
                else if (tLine4PSelection.Checked)
                {
                    // The odd and even dielectric texts are built separately because each mode has
                    // its own "Other" value box.
                    string TDielectricOddString = TDielectric4POddComboBox.Text;
                    string TDielectricEvenString = TDielectric4PEvenComboBox.Text;
                    if (tLine4PDielectricOddPE.Visible)
                        TDielectricOddString += "(" + Trim0(tLine4PDielectricOddPE.Value) + ")";
                    if (tLine4PDielectricEvenPE.Visible)
                        TDielectricEvenString += "(" + Trim0(tLine4PDielectricEvenPE.Value) + ")";
                    // The line breaks and the "Odd:"/"Even:" labels are only for display. After
                    // the parsers remove them, the fields run: length, frequency, odd impedance,
                    // odd loss, odd dielectric, then even impedance, even loss, even dielectric.
                    TableItemString += ", T_Line4P, " + Trim0(tLine4PLengthPE.Value) + "mm, " +
                        Trim0(atFreq4PPE.Value) + "GHz, " + Environment.NewLine +
                        "Odd: " + Trim0(z_OddPE.Value) + Terminator.GreekOmega + ", " + Trim0(loss_OddPE.Value) + "dB/mm, " + TDielectricOddString +
                        " ," + Environment.NewLine +
                        "Even: " + Trim0(z_EvenPE.Value) + Terminator.GreekOmega + ", " + Trim0(loss_EvenPE.Value) + "dB/mm, " + TDielectricEvenString;
                }
                else if (s4pFileSelection.Checked)
                {

                    // Same two file checks as for S2P rows, each raising the file-invalid
                    // exception.
                    if (s4pFileNameTxtBox.Text == string.Empty)
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAArgumentFileInvalid,
                            "S4P file not loaded", "Invalid File");
                    }
                    S4PFileName = s4pFileNameTxtBox.Text;
                    if (!File.Exists(S4PFileName))
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAArgumentFileInvalid,
                            "File " + S4PFileName + " not found", "Invalid File");
                    }

                    TableItemString += ", S4P_File, " + S4PFileName;
                    // Unlike the other types, the port mapping and ignored terms are not read from
                    // controls. They come from the EmbedDeembed object, where the Reassign Ports
                    // and Ignore Terms dialogs store them. Each S4P row added gets the settings
                    // current at that moment.
                    string port1Assign = "P1->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT1]);
                    string port2Assign = "P2->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT2]);
                    string port3Assign = "P3->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT3]);
                    string port4Assign = "P4->" + GetPortAssignment(EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT4]);
                    
                    bool isignoreTerm = false;
                    string ignoreTermStr = " , TermsIgnored:: ";

                    TableItemString += ", " + port1Assign + ", " + port2Assign + ", " + port3Assign + ", " + port4Assign;
                    foreach (KeyValuePair<SparamSXPEnum, bool> term in EmbedDeembed.IsS4PTermsIgnore)
                    {
                        if (term.Value)
                        {
                            isignoreTerm = true;
                            ignoreTermStr += "_" + term.Key.ToString();
                        }
                    }
                    // As in createS4PItemFromMT, the ignored-terms part and the set-to value
                    // appear only when at least one term is flagged.
                    if (isignoreTerm)
                    {
                        string setTo = EmbedDeembed.S4PTransmissionTermSetTo.ToString();
                        TableItemString += ignoreTermStr + "," + setTo;
                    }
                }
            }
            return selPort;
        }
        /// <summary>
        /// Group indices 0–9 follow the order of the groups created in InitializeComponent.
        /// sendNetworkToMT walks the same ten groups. A port not listed here leaves the item
        /// without a group.
        /// </summary>
        private void addItemToTable(EDEPortNum selPort)
        {
            ListViewItem listViewItem = new System.Windows.Forms.ListViewItem();
            listViewItem.Text = TableItemString;
            switch (selPort)
            {
                case (EDEPortNum.PORT1):
                    listViewItem.Group = embedDeembedTabelListView.Groups[0]; break;
                case (EDEPortNum.PORT2):
                    listViewItem.Group = embedDeembedTabelListView.Groups[1]; break;
                case (EDEPortNum.PORT3):
                    listViewItem.Group = embedDeembedTabelListView.Groups[2]; break;
                case (EDEPortNum.PORT4):
                    listViewItem.Group = embedDeembedTabelListView.Groups[3]; break;
                case (EDEPortNum.PORT12):
                    listViewItem.Group = embedDeembedTabelListView.Groups[4]; break;
                case (EDEPortNum.PORT13):
                    listViewItem.Group = embedDeembedTabelListView.Groups[5]; break;
                case (EDEPortNum.PORT14):
                    listViewItem.Group = embedDeembedTabelListView.Groups[6]; break;
                case (EDEPortNum.PORT23):
                    listViewItem.Group = embedDeembedTabelListView.Groups[7]; break;
                case (EDEPortNum.PORT24):
                    listViewItem.Group = embedDeembedTabelListView.Groups[8]; break;
                case (EDEPortNum.PORT34):
                    listViewItem.Group = embedDeembedTabelListView.Groups[9]; break;

            }
            embedDeembedTabelListView.Items.Add(listViewItem);
        }
        private void replaceItemInTable(EDEPortNum selPort)
        {
           
            // Only the text changes; the row keeps its group. Changing the port selection ends
            // modify mode in vnaPortConfigSel_SelectedIndexChanged, so the replaced row still
            // belongs to the same port group.
            embedDeembedTabelListView.Items[itemIndexToModify].Text =  TableItemString;
        }
        private void sendNetworkToMT()
        {
            try
            {
                // The circuit list is rebuilt on each Apply from the row texts alone. Walking the
                // ten groups in order sorts the list by port group, and within a group by row
                // order.
                EdeCirList.Clear();
                
                for (int i = 0; i < 10; i++)
                {
                    ListViewGroup lvGroup = embedDeembedTabelListView.Groups[i];
                    foreach(ListViewItem lvItem in lvGroup.Items)
                    {
                        // Parse errors inside decodeTableItemStringForMT are logged there. A row
                        // that fails part-way still adds a circuit holding whatever fields were
                        // set before the error.
                        EdeCirList.Add(decodeTableItemStringForMT(lvItem.Text));
                    }
                }
                // EmbedList is replaced only here, after every row has been converted. An
                // exception before this point leaves the object's previous list in place.
                EmbedDeembed.EmbedList = EdeCirList;
            }
            catch (VNAArgumentException iEx)
            {
                // Errors are reported by code: an invalid file is shown and logged, a value error
                // is shown as information, and any other code is only logged.
                if (iEx.ErrorCode == ExceptionEnum.VNAArgumentFileInvalid)
                {
                    MessageBox.Show(this, iEx.Message, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WriteErrorToEventLog(iEx.Message);
                }
                else if (iEx.ErrorCode == ExceptionEnum.VNAArgumentValueError)
                {
                    MessageBox.Show(this, iEx.Message, "Embed/Deembed info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                    WriteErrorToEventLog(iEx.Message);
            }
            catch (Exception gEx) { WriteInfoToEventLog(gEx.Message); }
            finally
            {
                // Set whether the conversion succeeded or not.
                SendCommit = true;
            }
        }
        /// <summary>
        /// Removes trailing zeros from the fractional part, then a bare point: "1.5000" gives "1.5"
        /// and "50.000" gives "50". Text with no "." is returned as it is, so "100" keeps its
        /// zeros.
        /// </summary>
        private string Trim0(decimal UIvalue)
        {
            string strValue = UIvalue.ToString();
            if (strValue.Contains("."))
            {
                strValue = strValue.TrimEnd('0');
                if (strValue.EndsWith("."))
                    strValue = strValue.TrimEnd('.');
            }
            return strValue;
        }
        /// <summary>
        /// Same trimming for model doubles after they have been scaled to display units.
        /// </summary>
        private string Trim0(double MTvalue)
        {
            string strValue = MTvalue.ToString();
            if (strValue.Contains("."))
            {
                strValue = strValue.TrimEnd('0');
                if (strValue.EndsWith("."))
                    strValue = strValue.TrimEnd('.');
            }
            return strValue;
        }
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }
        private void loadS2PButton_Click(object sender, EventArgs e)
        {
            // The folder under DefaultData is created if it is missing, before the file dialog
            // opens.
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }

            openFileDialog1.Filter = "S2P file (.s2p)|*.s2p";
            openFileDialog1.FilterIndex = 1;
            DialogResult result = openFileDialog1.ShowDialog();
            // Any result other than Cancel counts as a choice. The path goes into the text box,
            // which createTableItem checks when Add is pressed.
            if (result != DialogResult.Cancel)
            {
                S2PFileName = openFileDialog1.FileName;
                s2PFileTB.Text = S2PFileName;
            }
        }
        private void loadS4PButton_Click(object sender, EventArgs e)
        {
            // Same flow as loadS2PButton_Click, with the S4P filter and the S4P text box.
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }

            openFileDialog1.Filter = "S4P file (.s4p)|*.s4p";
            openFileDialog1.FilterIndex = 1;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result != DialogResult.Cancel)
            {
                S4PFileName = openFileDialog1.FileName;
                s4pFileNameTxtBox.Text = S4PFileName;
            }
        }
        private void clearAllButton_Click(object sender, EventArgs e)
        {
            // Only the table is cleared; the channel keeps its list until Apply sends the empty
            // table. The modify field is cleared directly because no row is left to recolor.
            embedDeembedTabelListView.Items.Clear();
            enableApplyDisableModDelete(true);
            isModifyItem = false;
        }
        private void deleteNetworkButton_Click(object sender, EventArgs e)
        {
            // Expects one selected row. The Delete button is enabled only by
            // enableApplyDisableModDelete(false), which the list's click and selection handlers
            // call when a row is selected.
            int deleteIndex = embedDeembedTabelListView.SelectedItems[0].Index;
            embedDeembedTabelListView.Items.RemoveAt(deleteIndex);
            // Keeps the edit target on the same row. Removing an earlier row shifts it down by
            // one: editing index 3 and deleting index 1 makes it 2. Deleting the edited row itself
            // ends modify mode.
            if (isModifyItem && deleteIndex < itemIndexToModify)
                itemIndexToModify--;
            else if (deleteIndex == itemIndexToModify)
                isModifyItem = false;
            enableApplyDisableModDelete(true);
        }

        /// <summary>
        /// True while ModifyNetworkButton_Click loads a row into the controls. Setting the port
        /// combo then raises vnaPortConfigSel_SelectedIndexChanged, which would otherwise cancel
        /// the edit that just started.
        /// </summary>
        bool insideModifyRoutine = false;
        private void ModifyNetworkButton_Click(object sender, EventArgs e)
        {
            insideModifyRoutine = true;
            // The index must be stored before IsModifyItem is set, because the setter colors the
            // row at that index.
            itemIndexToModify = embedDeembedTabelListView.SelectedItems[0].Index;
            IsModifyItem = true;
            // Fills the controls from the row text. The radio and combo handlers fired by that
            // also switch the visible network panel.
            decodeTableItemString(embedDeembedTabelListView.Items[itemIndexToModify].Text);
            enableApplyDisableModDelete(true);
            // The edit is now active. The next Add replaces this row instead of adding a new one.
            insideModifyRoutine = false;
        }
        /// <summary>
        /// Only the text after "-&gt;" decides the result, so "P2-&gt;P3" gives Port 3. Anything
        /// unmatched falls to Port 4, including "P1-&gt;" with an empty target.
        /// </summary>
        private PortNumberEnum GetAppropriatePortAssign(string p)
        {
            PortNumberEnum rPort = PortNumberEnum.PORT1;
            switch (p.Trim())
            {
                case ("P1->P1"):
                case ("P2->P1"):
                case ("P3->P1"):
                case ("P4->P1"):
                    rPort = PortNumberEnum.PORT1;
                    break;
                case ("P1->P2"):
                case ("P2->P2"):
                case ("P3->P2"):
                case ("P4->P2"):
                    rPort = PortNumberEnum.PORT2;
                    break;
                case ("P1->P3"):
                case ("P2->P3"):
                case ("P3->P3"):
                case ("P4->P3"):
                    rPort = PortNumberEnum.PORT3;
                    break;
                default: rPort = PortNumberEnum.PORT4;
                    break;
            }
            return rPort;
        }
        /// <summary>
        /// Maps an ignored-term name back to its enum. An unknown name gives S11.
        /// </summary>
        private SparamSXPEnum GetAppropSparam(string item)
        {
            SparamSXPEnum sparam = SparamSXPEnum.S11;
            switch (item.Trim())
            {
                case ("S11"):
                    sparam = SparamSXPEnum.S11;
                    break;
                case ("S12"):
                    sparam = SparamSXPEnum.S12;
                    break;
                case ("S13"):
                    sparam = SparamSXPEnum.S13;
                    break;
                case ("S14"):
                    sparam = SparamSXPEnum.S14;
                    break;
                case ("S21"):
                    sparam = SparamSXPEnum.S21;
                    break;
                case ("S22"):
                    sparam = SparamSXPEnum.S22;
                    break;
                case ("S23"):
                    sparam = SparamSXPEnum.S23;
                    break;
                case ("S24"):
                    sparam = SparamSXPEnum.S24;
                    break;
                case ("S31"):
                    sparam = SparamSXPEnum.S31;
                    break;
                case ("S32"):
                    sparam = SparamSXPEnum.S32;
                    break;
                case ("S33"):
                    sparam = SparamSXPEnum.S33;
                    break;
                case ("S34"):
                    sparam = SparamSXPEnum.S34;
                    break;
                case ("S41"):
                    sparam = SparamSXPEnum.S41;
                    break;
                case ("S42"):
                    sparam = SparamSXPEnum.S42;
                    break;
                case ("S43"):
                    sparam = SparamSXPEnum.S43;
                    break;
                case ("S44"):
                    sparam = SparamSXPEnum.S44;
                    break;
            }
            return sparam;
        }
        private IEdeCircuit decodeTableItemStringForMT(string itemString)
        {
            // Starts from a blank circuit, so any field the text does not set keeps the blank
            // circuit's value.
            IEdeCircuit ec = EmbedDeembed.GetBlankCircuit();
            // Line breaks and the "Odd:"/"Even:" prefixes of four-port line rows are removed
            // before splitting, so field positions are fixed: 0 port, 1 embed type, 2 DUT kind, 3
            // circuit type, 4 onward values.
            itemString = itemString.Replace("\r\n", "");
            itemString = itemString.Replace("Odd:", "");
            itemString =itemString.Replace("Even:", "");
            string[] sItems = itemString.Split(new char[] { ',', '\n', '\r' });
            try
            {
                // Field 0 is compared without trimming because it starts the text and has no
                // leading space.
                string str = sItems[0];
                switch (str)
                {
                    case "Port 1":  
                        ec.CalPort = CalPort.PORT1; break;
                    case "Port 2":
                        ec.CalPort = CalPort.PORT2; break;
                    case "Port 3":
                        ec.CalPort = CalPort.PORT3; break;
                    case "Port 4":
                        ec.CalPort = CalPort.PORT4; break;
                    case "Port 1-2":
                        ec.CalPort = CalPort.PORT12; break;
                    case "Port 1-3":
                        ec.CalPort = CalPort.PORT13; break;
                    case "Port 1-4":
                        ec.CalPort = CalPort.PORT14; break;
                    case "Port 2-3":
                        ec.CalPort = CalPort.PORT23; break;
                    case "Port 2-4":
                        ec.CalPort = CalPort.PORT24; break;
                    case "Port 3-4":
                        ec.CalPort = CalPort.PORT34; break;

                }
                str = sItems[1].Trim();
                switch (str)
                {
                    case "Embedded":
                        ec.EmbedType = EmbedType.Embedding; break;
                    case "De-embedded":
                        ec.EmbedType = EmbedType.DeEmbedding; break;
                }
                // Both DUT kinds are accepted without setting anything on the circuit.
                str = sItems[2].Trim();
                switch (str)
                {
                    case "4 Port DUT":
                        break;
                    case "2 Port DUT":
                        break;
                }
                str = sItems[3].Trim();
                switch (str)
                {
                    // "LC_Circuit" has no inner case, so for it only capacitance and inductance
                    // are read. The four named combinations also set the circuit type. Capacitance
                    // comes before inductance, as createTableItemFromMT writes them.
                    case "LC_Circuit":
                    case "L(S)-C(P)":
                    case "L(P)-C(S)":
                    case "C(S)-L(P)":
                    case "C(P)-L(S)":
                        str = sItems[3].Trim();
                        switch (str)
                        {
                            case "L(S)-C(P)":
                                ec.CircuitType = CircuitType.LSCP_Circuit2P; break;
                            case "L(P)-C(S)":
                                ec.CircuitType = CircuitType.LPCS_Circuit2P; break;
                            case "C(S)-L(P)":
                                ec.CircuitType = CircuitType.CSLP_Circuit2P; break;
                            case "C(P)-L(S)":
                                ec.CircuitType = CircuitType.CPLS_Circuit2P; break;
                        }
                        ec.Cap1 = TrimUnitDbStan(sItems[4]);
                        ec.Ind1 = TrimUnitDbStan(sItems[5]);
                        break;
                    case "T_Line2P":
                        ec.CircuitType = CircuitType.T_Line2P;
                        // Each value is converted to model units by its suffix. For example
                        // "12.5mm" gives 0.0125, "2dB/mm" gives 2000 and "3GHz" gives 3e9.
                        ec.LineImpedance = TrimUnitDbStan(sItems[4]);
                        ec.Length = TrimUnitDbStan(sItems[5]);
                        ec.LineLoss = TrimUnitDbStan(sItems[6]);
                        ec.RefFrequency = TrimUnitDbStan(sItems[7]);
                        ec.RelDielectric = GetDielectricValue(sItems[8]);
                        break;
                    case "T_Line4P":
                        ec.CircuitType = CircuitType.T_Line4P;
                        ec.Length = TrimUnitDbStan(sItems[4]);
                        ec.RefFrequency = TrimUnitDbStan(sItems[5]);
                        ec.ImpedanceOdd = TrimUnitDbStan(sItems[6]);
                        ec.LossOdd = TrimUnitDbStan(sItems[7]);
                        ec.RelDieletricOdd = GetDielectricValue(sItems[8]);
                        ec.ImpedanceEven = TrimUnitDbStan(sItems[9]);
                        ec.LossEven = TrimUnitDbStan(sItems[10]);
                        ec.RelDieletricEven = GetDielectricValue(sItems[11]);
                        break;
                    case "S2P_File":
                        ec.CircuitType = CircuitType.S2P_File;
                        // The path is trimmed of the space the split leaves after the comma.
                        ec.S2PFileSpec = sItems[4].Trim();
                        if (sItems[5].Trim() == "True")
                            ec.IsSwapPort = true;
                        else
                            ec.IsSwapPort = false;
                        break;
                    case "S4P_File":
                        ec.CircuitType = CircuitType.S4P_File;
                        ec.S4PFileSpec = sItems[4].Trim();
                        ec.S4PPortsAssignment[PortNumberEnum.PORT1] = GetAppropriatePortAssign(sItems[5]);
                        ec.S4PPortsAssignment[PortNumberEnum.PORT2] = GetAppropriatePortAssign(sItems[6]);
                        ec.S4PPortsAssignment[PortNumberEnum.PORT3] = GetAppropriatePortAssign(sItems[7]);
                        ec.S4PPortsAssignment[PortNumberEnum.PORT4] = GetAppropriatePortAssign(sItems[8]);
                        if (itemString.Contains("TermsIgnored"))
                        {
                            // Example: the tail " , TermsIgnored:: _S11_S22,1" leaves "_S11_S22,1"
                            // once the marker is removed and the text trimmed. That splits into
                            // "", "S11", "S22", "1". Every piece but the last is a term, with
                            // empty pieces skipped; the last piece is the set-to value.
                            int index = itemString.IndexOf("TermsIgnored::");
                            string subString = itemString.Substring(index);
                            subString = subString.Replace("TermsIgnored::", "");
                            subString = subString.Trim();
                            string[] termsIgnored = subString.Split(new char[] { '_', ',', ' ' });
                            for (int i = 0; i < termsIgnored.Length - 1; i++)
                            {
                                if(termsIgnored[i].CompareTo("")!=0)
                                    ec.IsS4PTermsIgnore[GetAppropSparam(termsIgnored[i])] = true;
                            }
                            str = termsIgnored[termsIgnored.Length - 1].Trim();
                            // Only "1" or "0" change the set-to value. Anything else leaves the
                            // blank circuit's value.
                            switch (str)
                            {
                                case ("1"):
                                    ec.S4PTransmissionTermSetTo = 1; break;
                                case ("0"):
                                    ec.S4PTransmissionTermSetTo = 0; break;
                                default:
                                    break;
                                    
                            }
                        }
                        break;
                    case "L_Circuit4P":
                        ec.CircuitType = CircuitType.L_Circuit4P;
                        ec.Ind1 = TrimUnitDbStan(sItems[4]);
                        break;
                    case "LS_Circuit2P":
                        ec.CircuitType = CircuitType.LS_Circuit2P;
                        ec.Ind1 = TrimUnitDbStan(sItems[4]);
                        break;
                    case "LP_Circuit2P":
                        ec.CircuitType = CircuitType.LP_Circuit2P;
                        ec.Ind1 = TrimUnitDbStan(sItems[4]);
                        break;
                    case "C_Circuit4P":
                        ec.CircuitType = CircuitType.C_Circuit4P;
                        ec.Cap1 = TrimUnitDbStan(sItems[4]);
                        break;
                    case "CS_Circuit2P":
                        ec.CircuitType = CircuitType.CS_Circuit2P;
                        ec.Cap1 = TrimUnitDbStan(sItems[4]);
                        break;
                    case "CP_Circuit2P":
                        ec.CircuitType = CircuitType.CP_Circuit2P;
                        ec.Cap1 = TrimUnitDbStan(sItems[4]);
                        break;
                    case "R_Circuit4P":
                        ec.CircuitType = CircuitType.R_Circuit4P;
                        ec.Resistance = TrimUnitDbStan(sItems[4]);
                        break;
                    case "RS_Circuit2P":
                        ec.CircuitType = CircuitType.RS_Circuit2P;
                        ec.Resistance = TrimUnitDbStan(sItems[4]);
                        break;
                    case "RP_Circuit2P":
                        ec.CircuitType = CircuitType.RP_Circuit2P;
                        ec.Resistance = TrimUnitDbStan(sItems[4]);
                        break;
                    default: break;
                }
            }
            catch (Exception e) { WriteErrorToEventLog(e.Message); }
            return ec;
        }
        private double GetDielectricValue(string itemComp)
        {
            // Named labels map to fixed values, and both spellings of Polyethylene are accepted.
            // Any other text is read as "Other(x)": TrimStart removes leading characters from the
            // set O, t, h, e, r, ( and Remove drops the final ")", so "Other(3.5)" gives 3.5.
            double dielectric = 0;
            string localDielectric;
            switch (itemComp.Trim())
            {
                case ("Air(1.000649)"):
                    dielectric = 1.000649;
                    break;
                case ("Ployethylene(2.26)"):
                case ("Polyethylene(2.26)"):
                    dielectric = 2.260000;
                    break;
                case ("Teflon(2.10)"):
                    dielectric = 2.100000;
                    break;
                case ("MicroporousTeflon(1.69)"):
                    dielectric = 1.690000;
                    break;
                default :
                    localDielectric = itemComp.Trim().TrimStart("Other(".ToCharArray());
                    dielectric = TrimUnitDbStan(localDielectric.Remove(localDielectric.Length - 1));
                    break;

            }
            return dielectric;
        }
        private void decodeTableItemString(string itemString)
        {
            // Uses the same field positions as decodeTableItemStringForMT, but keeps values in
            // display units through TrimUnit because they go into NumericUpDown controls.
            itemString = itemString.Replace("\r\n", "");
            itemString = itemString.Replace("Odd:", "");
            itemString = itemString.Replace("Even:", "");
            string[] sItems = itemString.Split(new char [] {',', '\n', '\r'});
            // Any exception stops the filling at that field and is only logged, so later controls
            // keep their earlier values. Examples are a value outside a NumericUpDown's range and
            // text that is not a number.
            try
            {
                string TDielectricString;
                string str = sItems[0];
                // The port is set first so that its change handler shows the two-port or four-port
                // group before that group's controls are filled.
                switch (str)
                {
                    case "Port 1":
                        vnaPortConfigSel.SelectedIndex = 0; break;
                    case "Port 2":
                        vnaPortConfigSel.SelectedIndex = 1; break;
                    case "Port 3":
                        vnaPortConfigSel.SelectedIndex = 2; break;
                    case "Port 4":
                        vnaPortConfigSel.SelectedIndex = 3; break;
                    case "Port 1-2":
                        vnaPortConfigSel.SelectedIndex = 4; break;
                    case "Port 1-3":
                        vnaPortConfigSel.SelectedIndex = 5; break;
                    case "Port 1-4":
                        vnaPortConfigSel.SelectedIndex = 6; break;
                    case "Port 2-3":
                        vnaPortConfigSel.SelectedIndex = 7; break;
                    case "Port 2-4":
                        vnaPortConfigSel.SelectedIndex = 8; break;
                    case "Port 3-4":
                        vnaPortConfigSel.SelectedIndex = 9; break;
                }
                str = sItems[1].Trim();
                switch (str)
                {
                    case "Embedded":
                        embedRadioButton.Checked = true; break;
                    case "De-embedded":
                        deembedRadioButton.Checked = true; break;
                }
                // Checking a network radio button raises its CheckedChanged handler, which shows
                // that network's parameter group.
                str = sItems[3].Trim();
                switch (str)
                {
                    case "LC_Circuit":
                        LCircuitSelection.Checked = true;
                        LCCapacitancePE.Value = TrimUnit(sItems[4]);
                        LCInductancePE.Value = TrimUnit(sItems[5]);
                        break;
                    case "LS_Circuit2P":
                        LCircuitSelection.Checked = true;
                        lSeriesBtn.Checked = true;
                        LCInductancePE.Value = TrimUnit(sItems[4]);
                        break;
                    case "LP_Circuit2P":
                        LCircuitSelection.Checked = true;
                        lParallelBtn.Checked = true;
                        LCInductancePE.Value = TrimUnit(sItems[4]);
                        break;
                    case "L_Circuit4P":
                        lckt4PSelection.Checked = true;
                        inductance4PPE.Value = TrimUnit(sItems[4]);
                        break;
                    case "C_Circuit4P":
                        cCkt4PSelection.Checked = true;
                        capacitance4PPE.Value = TrimUnit(sItems[4]);
                        break;
                    case "CS_Circuit2P":
                        CCktSelection.Checked = true;
                        cSeriesBtn.Checked = true;
                        LCCapacitancePE.Value = TrimUnit(sItems[4]);
                        break;
                    case "CP_Circuit2P":
                        CCktSelection.Checked = true;
                        cParallelBtn.Checked = true;
                        LCCapacitancePE.Value = TrimUnit(sItems[4]);
                        break;
                    case "R_Circuit":
                        RCircuitRadioButton.Checked = true;
                        RResistancePE.Value = TrimUnit(sItems[4]);
                        break;
                    case "RS_Circuit2P":
                        RCircuitRadioButton.Checked = true;
                        rSeriesBtn.Checked = true;
                        RResistancePE.Value = TrimUnit(sItems[4]);
                        break;
                    case "RP_Circuit2P":
                        RCircuitRadioButton.Checked = true;
                        rParallelBtn.Checked = true;
                        RResistancePE.Value = TrimUnit(sItems[4]);
                        break;
                    case "R_Circuit4P":
                        rCkt4PSelection.Checked = true;
                        resistance4PPE.Value = TrimUnit(sItems[4]);
                        break;
                    case "T_Line2P":
                    case "T_Line":
                        TLineRadioButton.Checked = true;
                        TImpedancePE.Value = TrimUnit(sItems[4]);
                        TLengthPE.Value = TrimUnit(sItems[5]);
                        TLossPE.Value = TrimUnit(sItems[6]);
                        TLossFreqPE.Value = TrimUnit(sItems[7]);
                        // The dielectric label selects the combo entry. For index 4, "Other", the
                        // value box is also filled from the text inside the parentheses, e.g.
                        // "Other(3.5)" gives 3.5.
                        TDielectricString = sItems[8].Trim();
                        switch (TDielectricString)
                        {  
                            case "Air(1.000649)":
                                TDielectricComboBox.SelectedIndex = 0;
                                break;
                            case "Ployethylene(2.26)":
                            case "Polyethylene(2.26)":
                                TDielectricComboBox.SelectedIndex = 1;
                                break;
                            case "Teflon(2.10)": 
                                TDielectricComboBox.SelectedIndex = 2;
                                break;
                            case "MicroporousTeflon(1.69)": 
                                TDielectricComboBox.SelectedIndex = 3;
                                break;
                            default: 
                                TDielectricComboBox.SelectedIndex = 4;
                                string localDielectric = sItems[8].Trim().TrimStart("Other(".ToCharArray());
                                TDielectricPE.Value = TrimUnit(localDielectric.Remove(localDielectric.Length - 1));
                                break;

                        }
                        break;
                    case "S2P_File":
                        S2PFileRadioButton.Checked = true;
                        s2PFileTB.Text = sItems[4];
                        // "True" after the path checks the swap box; any other text clears it.
                        if (sItems[5].Trim() == "True")
                            revertSParamCheckBox.Checked = true;
                        else
                            revertSParamCheckBox.Checked = false;
                        break;
                    case "S4P_File":
                        // Only the file name is restored. The port mapping and ignored terms in
                        // the row text are not read back, and the two S4P dialogs keep editing the
                        // values held on EmbedDeembed.
                        s4pFileSelection.Checked = true; 
                        s4pFileNameTxtBox.Text = sItems[4];
                        break;
                    case "T_Line4P":
                        tLine4PSelection.Checked = true;
                        tLine4PLengthPE.Value = TrimUnit(sItems[4]);
                        atFreq4PPE.Value = TrimUnit(sItems[5]);
                        z_OddPE.Value = TrimUnit(sItems[6]);
                        loss_OddPE.Value = TrimUnit(sItems[7]);
                        // The odd dielectric is field 8 and the even dielectric is field 11. Each
                        // is decoded into its own list and "Other" value box.
                        TDielectricString = sItems[8].Trim();
                        switch (TDielectricString)
                        {  
                            case "Air(1.000649)":
                                TDielectric4POddComboBox.SelectedIndex = 0;
                                break;
                            case "Ployethylene(2.26)":
                            case "Polyethylene(2.26)":
                                TDielectric4POddComboBox.SelectedIndex = 1;
                                break;
                            case "Teflon(2.10)":
                                TDielectric4POddComboBox.SelectedIndex = 2;
                                break;
                            case "MicroporousTeflon(1.69)": 
                                TDielectric4POddComboBox.SelectedIndex = 3;
                                break;
                            default: 
                                TDielectric4POddComboBox.SelectedIndex = 4;
                                string localDielectric = sItems[8].Trim().TrimStart("Other(".ToCharArray());
                                tLine4PDielectricOddPE.Value = TrimUnit(localDielectric.Remove(localDielectric.Length - 1));
                                break;

                        }
                        z_EvenPE.Value = TrimUnit(sItems[9]);
                        loss_EvenPE.Value = TrimUnit(sItems[10]);
                        TDielectricString = sItems[11].Trim();
                        switch (TDielectricString)
                        {  
                            case "Air(1.000649)":
                                TDielectric4PEvenComboBox.SelectedIndex = 0;
                                break;
                            case "Ployethylene(2.26)":
                            case "Polyethylene(2.26)":
                                TDielectric4PEvenComboBox.SelectedIndex = 1;
                                break;
                            case "Teflon(2.10)":
                                TDielectric4PEvenComboBox.SelectedIndex = 2;
                                break;
                            case "MicroporousTeflon(1.69)": 
                                TDielectric4PEvenComboBox.SelectedIndex = 3;
                                break;
                            default: 
                                TDielectric4PEvenComboBox.SelectedIndex = 4;
                                string localDielectric = sItems[11].Trim().TrimStart("Other(".ToCharArray());
                                tLine4PDielectricEvenPE.Value = TrimUnit(localDielectric.Remove(localDielectric.Length - 1));
                                break;

                        }
                        break;
                    default: break;
                }
            }
            catch (Exception e) { WriteErrorToEventLog(e.Message); }
        }
        /// <summary>
        /// Strips the unit suffix and parses the rest as a decimal in display units. "dB/mm" is
        /// tested before "mm" because it also contains "mm": "0.25dB/mm" drops 5 characters to give
        /// 0.25, while "12.5mm" drops 2 to give 12.5. An ohm value drops one character. Text with
        /// no known suffix is parsed as is, and text that is not a number throws.
        /// </summary>
        private decimal TrimUnit(string itemString)
        {
            decimal result = new decimal(0);
            itemString = itemString.Trim();
            if (itemString.Contains("dB/mm"))
            {
                result = Convert.ToDecimal(itemString.Remove(itemString.Length - 5));
            }
            else if ((itemString.Contains("pF")) || (itemString.Contains("nH")) ||
            (itemString.Contains("mm")))
            {
                result = Convert.ToDecimal(itemString.Remove(itemString.Length - 2));
            }
            else if (itemString.Contains(Terminator.GreekOmega))
            {
                result = Convert.ToDecimal(itemString.Remove(itemString.Length - 1));
            }
            else  if (itemString.Contains("GHz"))
            {
                result = Convert.ToDecimal(itemString.Remove(itemString.Length - 3));
            }
            else   
            {
                result = Convert.ToDecimal(itemString);
            }
            return result;
        }
        /// <summary>
        /// Like TrimUnit, but scales to model units: dB/mm × 1000, pF / 1e12, nH / 1e9, mm / 1000,
        /// GHz × 1e9, and ohms unchanged. For example "1.5nH" gives 1.5e-9 and "2GHz" gives 2e9. As
        /// in TrimUnit, "dB/mm" must be tested before "mm".
        /// </summary>
        private double TrimUnitDbStan(string itemString)
        {
            double result = 0;
            itemString = itemString.Trim();
            if (itemString.Contains("dB/mm"))
            {
                result = Convert.ToDouble(itemString.Remove(itemString.Length - 5))*1000;
            }
            else if (itemString.Contains("pF"))
            {
                result = Convert.ToDouble(itemString.Remove(itemString.Length - 2)) / 1e12;
            }
            else if (itemString.Contains("nH"))
            {
                result = Convert.ToDouble(itemString.Remove(itemString.Length - 2)) / 1e9;
            }
            else if (itemString.Contains("mm"))
            {
                result = Convert.ToDouble(itemString.Remove(itemString.Length - 2)) / 1000;
            }
            else if (itemString.Contains(Terminator.GreekOmega))
            {
                result = Convert.ToDouble(itemString.Remove(itemString.Length - 1));
            }
            else if (itemString.Contains("GHz"))
            {
                result = Convert.ToDouble(itemString.Remove(itemString.Length - 3)) * 1e9;
            }
            else
            {
                result = Convert.ToDouble(itemString);
            }
            return result;
        }
        private void applyButton_Click(object sender, EventArgs e)
        { 
            // Only this button sends the circuit list to the channel. Add, Modify, Delete and
            // Clear All change the table alone.
            sendNetworkToMT();
        }
        /// <summary>
        /// Selecting a particular item on the table will put the dialog into modify mode.
        /// and the apply network button is replace with modify network button.
        /// </summary>
        private void embedDeembedTabelListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Click handler repeats this check, so the buttons follow the selection whichever
            // event arrives.
            if (anyItemSelected())
                enableApplyDisableModDelete(false);
            else
                enableApplyDisableModDelete(true);
        }
        /// <summary>
        /// If modify or delete item is selected then disable apply button
        /// and dsable the modify,delete buttons when apply buttom is enabled
        /// </summary>
        /// <param name="isEnabled"></param>
        private void enableApplyDisableModDelete(bool isEnabled)
        {
            applyNetworkButton.Enabled = isEnabled;
            ModifyNetworkButton.Enabled = !isEnabled;
            deleteNetworkButton.Enabled = !isEnabled;
        }
        private void printTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                // These fields keep their values from the previous print job, so each job restarts
                // the page state: row counter and header offset at 1, and every skip flag cleared.
                // Any exception in this block is reported as a missing printer, including one from
                // the print dialog.
                PrintDialog printDialog = new PrintDialog();
                System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
                printDialog.Document = doc;
                doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ThePrintDocument_PrintPage);
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    pageStartItem = 1;
                    headerOffset = 1;
                    skipGroup1 = false; skipGroup2 = false; skipGroup3 = false; skipGroup4 = false;
                    skipGroup5 = false; skipGroup6 = false; skipGroup7 = false; skipGroup8 = false;
                    skipGroup9 = false; skipGroup10 = false;
                    skipGroup1Header = false; skipGroup2Header = false; skipGroup3Header = false;
                    skipGroup4Header = false; skipGroup5Header = false;
                    skipGroup6Header = false; skipGroup7Header = false; skipGroup8Header = false;
                    skipGroup9Header = false; skipGroup10Header = false;
                    doc.Print();
                }
            }
            catch (Exception xx)
            {
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(xx.Message);
            }
        }
        /// <summary>
        /// Row number where the next page starts. checkEndofPage moves it forward at each page
        /// break.
        /// </summary>
        private int pageStartItem = 0;
        /// <summary>
        /// Rows per page. Vertical positions wrap modulo maxItemPerPage + 1, which is 31.
        /// </summary>
        private int maxItemPerPage = 30;
        /// <summary>
        /// Rows already used by earlier headers and finished groups, plus the starting 1. j −
        /// headerOffset is therefore the index of the current item inside its group.
        /// </summary>
        private int headerOffset = 0;
        /// <summary>
        /// Each of the ten groups has two flags. skipGroupNHeader becomes true once that group's
        /// header is on an earlier page, and skipGroupN makes a page pass over the whole group. A
        /// page break inside a group sets that group's header flag and every other group's skip
        /// flag.
        /// </summary>
        private bool skipGroup1Header = false;
        private bool skipGroup1 = false;
        private bool skipGroup2Header = false;
        private bool skipGroup2 = false;
        private bool skipGroup3Header = false;
        private bool skipGroup3 = false;
        private bool skipGroup4Header = false;
        private bool skipGroup4 = false;
        private bool skipGroup5Header = false;
        private bool skipGroup5 = false;
        private bool skipGroup6Header = false;
        private bool skipGroup6= false;
        private bool skipGroup7Header = false;
        private bool skipGroup7 = false;
        private bool skipGroup8Header = false;
        private bool skipGroup8 = false;
        private bool skipGroup9Header = false;
        private bool skipGroup9 = false;
        private bool skipGroup10Header = false;
        private bool skipGroup10 = false;

        private void ThePrintDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float leftMargin = 30;
            float topMargin = 30;
            
            try
            {
                Font myFont = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // j is one running row number across groups and pages, starting at pageStartItem,
                // and each row is drawn at topMargin × (j mod 31): row 1 at 30, row 30 at 900.
                // Example: group 1 with 3 items prints its header at j = 1 and its items at j = 2,
                // 3, 4. headerOffset then becomes 5, and the next header prints at j = 5.
                int j = pageStartItem; 
                if ((embedDeembedTabelListView.Groups[0].Items.Count != 0) && (!skipGroup1))
                {
                    bool isGroup1Exit = false;
                    if (!skipGroup1Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 1 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                            skipGroup1Header = true;
                    }
                  
                    for (; j < embedDeembedTabelListView.Groups[0].Items.Count + headerOffset; j++)
                    {

                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[0].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        // When row j fills the page, the rest of this group moves to the next
                        // page. Its header is not repeated there, and every other group is skipped
                        // for the rest of this page.
                        if (checkEndofPage(j, e))
                        {

                            skipGroup1Header = true;
                            skipGroup2 = true; skipGroup3 = true; skipGroup4 = true;
                            skipGroup5 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                            break;

                        }
                        // The group's last row marks it finished. Its rows are then added to
                        // headerOffset, and j continues from there for the next group.
                        if (j == (embedDeembedTabelListView.Groups[0].Items.Count + headerOffset - 1 ))
                            isGroup1Exit = true;
                    }
                    if (isGroup1Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[0].Items.Count;
                        j = headerOffset;
                    }
                }
                
                // Groups 2 to 10 repeat the group 1 pattern with their own flags and header text.
                if ((embedDeembedTabelListView.Groups[1].Items.Count != 0) && (!skipGroup2))
                {
                    bool isGroup2Exit = false;
                    if (!skipGroup2Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 2 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup2Header = true;
                            skipGroup1 = true; skipGroup3 = true; skipGroup4 = true;
                            skipGroup5 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                        }
                    }
   
                    for (; j < embedDeembedTabelListView.Groups[1].Items.Count + headerOffset; j++)
                    {
                           
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[1].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (j != (embedDeembedTabelListView.Groups[1].Items.Count + headerOffset - 1))
                            if (checkEndofPage(j,e))
                            {
                                skipGroup2Header = true;
                                skipGroup1 = true; skipGroup3 = true; skipGroup4 = true;
                                skipGroup5 = true; skipGroup6 = true; skipGroup7 = true;
                                skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                                break;
                            }
                        if (j == (embedDeembedTabelListView.Groups[1].Items.Count + headerOffset - 1))
                            isGroup2Exit = true;
                    }
                    if (isGroup2Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[1].Items.Count;
                        j = headerOffset;
                    }
                }
                if ((embedDeembedTabelListView.Groups[2].Items.Count != 0) && (!skipGroup3))
                {
                    bool isGroup3Exit = false;
                    if (!skipGroup3Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 3 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup3Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup4 = true;
                            skipGroup5 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                        }
                    }

                    for (; j < embedDeembedTabelListView.Groups[2].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[2].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup3Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup4 = true;
                            skipGroup5 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[2].Items.Count + headerOffset - 1))
                            isGroup3Exit = true;
                    }
                    if (isGroup3Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[2].Items.Count;
                        j = headerOffset;
                    }
                }
                if ((embedDeembedTabelListView.Groups[3].Items.Count != 0) && (!skipGroup4))
                {
                    bool isGroup4Exit = false;
                    if (!skipGroup4Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 4 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup4Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup5 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                        }
                    }
                    
                    for (; j < embedDeembedTabelListView.Groups[3].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[3].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup4Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup5 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[3].Items.Count + headerOffset - 1))
                            isGroup4Exit = true;

                    }
                    if (isGroup4Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[3].Items.Count;
                        j = headerOffset;
                    }
                }
                if ((embedDeembedTabelListView.Groups[4].Items.Count != 0) && (!skipGroup5))
                {
                    bool isGroup5Exit = false;
                    if (!skipGroup5Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 1-2 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup5Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                        }
                    }
                  
                    for (; j < embedDeembedTabelListView.Groups[4].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[4].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup5Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup6 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[4].Items.Count + headerOffset - 1))
                            isGroup5Exit = true;
                    }
                    if (isGroup5Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[4].Items.Count;
                        j = headerOffset;
                    }
                }
                
                if ((embedDeembedTabelListView.Groups[5].Items.Count != 0) && (!skipGroup6))
                {
                    bool isGroup6Exit = false;
                    if (!skipGroup6Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 1-3 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup6Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                        }
                    }

                    for (; j < embedDeembedTabelListView.Groups[5].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[5].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup6Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup7 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[5].Items.Count + headerOffset - 1))
                            isGroup6Exit = true;
                    }
                    if (isGroup6Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[5].Items.Count;
                        j = headerOffset;
                    }
                }
                if ((embedDeembedTabelListView.Groups[6].Items.Count != 0)  && (!skipGroup7))
                {
                    bool isGroup7Exit = false;
                    if (!skipGroup7Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 1-4 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup7Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                        }
                    }
                    
                    for (; j < embedDeembedTabelListView.Groups[6].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[6].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup7Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup8 = true; skipGroup9 = true; skipGroup10 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[6].Items.Count + headerOffset - 1))
                            isGroup7Exit = true;
                    }
                    if (isGroup7Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[6].Items.Count;
                        j = headerOffset;
                    }
                }
                if ((embedDeembedTabelListView.Groups[7].Items.Count != 0)  && (!skipGroup8))
                {
                    bool isGroup8Exit = false;
                    if (!skipGroup8Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 2-3 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup8Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup7 = true; skipGroup9 = true; skipGroup10 = true;
                        }
                    }

                    for (; j < embedDeembedTabelListView.Groups[7].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[7].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup8Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup7 = true; skipGroup9 = true; skipGroup10 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[7].Items.Count + headerOffset - 1))
                            isGroup8Exit = true;
                    }
                    if (isGroup8Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[7].Items.Count;
                        j = headerOffset;
                    }
                }
                if ((embedDeembedTabelListView.Groups[8].Items.Count != 0)  && (!skipGroup9))
                {
                    bool isGroup9Exit = false;
                    if (!skipGroup9Header)
                    {
                        
                        e.Graphics.DrawString("DUT -> Port 2-4 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup9Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup7 = true; skipGroup8 = true; skipGroup10 = true;
                        }
                    }
                    
                    for (; j < embedDeembedTabelListView.Groups[8].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[8].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup9Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup7 = true; skipGroup8 = true; skipGroup10 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[8].Items.Count + headerOffset - 1))
                            isGroup9Exit = true;
                    }
                    if (isGroup9Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[8].Items.Count;
                        j = headerOffset;
                    }
                }
                if ((embedDeembedTabelListView.Groups[9].Items.Count != 0)  && (!skipGroup10))
                {
                    bool isGroup10Exit = false;
                    if (!skipGroup10Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 3-4 Network", myFont, Brushes.Blue,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        j++; headerOffset++;
                        if (checkEndofPage(j, e))
                        {
                            skipGroup10Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup7 = true; skipGroup8 = true; skipGroup9 = true;
                        }
                    }
                    
                    for (; j < embedDeembedTabelListView.Groups[9].Items.Count + headerOffset; j++)
                    {
                        ListViewItem listViewItem = embedDeembedTabelListView.Groups[9].Items[j - headerOffset];
                        e.Graphics.DrawString(listViewItem.Text, listViewItem.Font, Brushes.Black,
                                    leftMargin, topMargin * ((j) % (maxItemPerPage + 1)));
                        if (checkEndofPage(j, e))
                        {
                            skipGroup10Header = true;
                            skipGroup1 = true; skipGroup2 = true; skipGroup3 = true;
                            skipGroup4 = true; skipGroup5 = true; skipGroup6 = true;
                            skipGroup7 = true; skipGroup8 = true; skipGroup9 = true;
                            break;
                        }
                        if (j == (embedDeembedTabelListView.Groups[9].Items.Count + headerOffset - 1))
                            isGroup10Exit = true;
                    }
                    if (isGroup10Exit)
                    {
                        headerOffset += embedDeembedTabelListView.Groups[9].Items.Count;
                        j = headerOffset;
                    }
                }
                
                // Groups after the last one that ran over a page have not started yet, so they are
                // cleared for the next page; earlier groups are finished and stay skipped.
                bool notStarted = !skipGroup10Header; if (notStarted) skipGroup10 = false;
                // Example: if group 3 ran over, the walk from group 10 downward clears skip flags
                // 10 to 4 and stops at group 3's header flag. Groups 1 and 2 stay skipped, and the
                // next page resumes inside group 3 without its header.
                notStarted &= !skipGroup9Header; if (notStarted) skipGroup9 = false;
                notStarted &= !skipGroup8Header; if (notStarted) skipGroup8 = false;
                notStarted &= !skipGroup7Header; if (notStarted) skipGroup7 = false;
                notStarted &= !skipGroup6Header; if (notStarted) skipGroup6 = false;
                notStarted &= !skipGroup5Header; if (notStarted) skipGroup5 = false;
                notStarted &= !skipGroup4Header; if (notStarted) skipGroup4 = false;
                notStarted &= !skipGroup3Header; if (notStarted) skipGroup3 = false;
                notStarted &= !skipGroup2Header; if (notStarted) skipGroup2 = false;
            }
            catch (Exception xx)
            {
                MessageBox.Show("Fail to print", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(xx.Message);
            }
        }
        /// <summary>
        /// A page ends at each row number that is a non-zero multiple of 30. It then requests
        /// another page and starts that page at the following row. For example, row 30 ends page 1
        /// and page 2 starts at row 31, which wraps to position 0.
        /// </summary>
        private bool checkEndofPage(int itemNum, System.Drawing.Printing.PrintPageEventArgs e)
        {
            bool result = false;
            if ((itemNum != 0) && (itemNum % maxItemPerPage == 0))
            {
                e.HasMorePages = true;
                result = true;
                pageStartItem = itemNum + 1;
            }
            return result;
        }
        private void embedDeembedTabelListView_Click(object sender, EventArgs e)
        {
            // Same selection check as embedDeembedTabelListView_SelectedIndexChanged, also run on
            // a plain click.
            if (anyItemSelected())
                enableApplyDisableModDelete(false);
            else
                enableApplyDisableModDelete(true);
        }
        /// <summary>
        /// If any item in the table is selected this function return true
        /// otherwise it false
        /// </summary>
        private bool anyItemSelected()
        {
            bool found = false;
            foreach (ListViewItem lvItem in embedDeembedTabelListView.Items)
            {
                if (lvItem.Selected)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
        /// <summary>
        /// Handler bound to the numeric boxes' Leave events in InitializeComponent. It adds nothing
        /// to the base behavior.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
        /// <summary>
        /// Constructing a 4 port network indicating the reassignment of the 
        /// S4P port in the system.
        /// </summary>
        private void reassign4PPortsBtn_Click(object sender, EventArgs e)
        {
            // The current mapping seeds the dialog. The four results are written back without
            // checking the dialog result. Rows already in the table keep the mapping text they
            // were built with; only S4P rows added later pick up the change.
            DialogResult result = DialogResult.None;
            
            ReassignPortsSelectionDlg portAssignments= new ReassignPortsSelectionDlg();
            portAssignments.AssignInitialPort(EmbedDeembed.S4PPortsAssignment);
            result = portAssignments.ShowDialog();
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT1] = portAssignments.Port1Reassigned;
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT2] = portAssignments.Port2Reassigned;
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT3] = portAssignments.Port3Reassigned;
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.PORT4] = portAssignments.Port4Reassigned;
        }
        /// <summary>
        /// This function determine the s parameter terms that will ignored and 
        /// the setting of the transmission term.
        /// </summary>
        private void ignoreS4PTermsBtn_Click(object sender, EventArgs e)
        {
            // Steps the enum from S11 to S44 and stores each returned flag, then stores the
            // transmission set-to value. As with the port dialog, the dialog result is not
            // checked, and only S4P rows added afterwards reflect the change.
            DialogResult result = DialogResult.None;
            IgnoreSParamTermsSelectionDlg iSParamTerms = new IgnoreSParamTermsSelectionDlg();
            iSParamTerms.SetInitialTerms(EmbedDeembed.IsS4PTermsIgnore, EmbedDeembed.S4PTransmissionTermSetTo);
            result = iSParamTerms.ShowDialog();
            for (SparamSXPEnum s = SparamSXPEnum.S11; s <= SparamSXPEnum.S44; s++)
            {
                EmbedDeembed.IsS4PTermsIgnore[s] = iSParamTerms.GetTerms(s);
            }
            EmbedDeembed.S4PTransmissionTermSetTo = iSParamTerms.GetTransmissionSetToTerm();
          
        }
       
        /// <summary>
        /// Both group boxes are docked to fill ntwkBodyPanel. Each of these two methods shows one
        /// and hides the other.
        /// </summary>
        private void Set4PNetworkVisible()
        {
            twoPortNetworkGroupBox.Visible = false;
            fourPortNtwkGrpBox.Visible =  true;
        }
        private void Set2PNetworkVisible()
        {
            twoPortNetworkGroupBox.Visible = true;
            fourPortNtwkGrpBox.Visible = false;
        }
        private void vnaPortConfigSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0–3 are single ports and use the two-port panel. Any other index uses the
            // four-port panel.
            switch (vnaPortConfigSel.SelectedIndex)
            {
                case (0): case(1):
                    case(2): case(3):
                    Set2PNetworkVisible(); 
                    break;
                default: 
                    Set4PNetworkVisible(); 
                    break;
            }
            // A port change by the user during an edit cancels the edit, because
            // replaceItemInTable keeps the row in its original group. The buttons return to Add
            // mode and the row turns black. During ModifyNetworkButton_Click, insideModifyRoutine
            // blocks this.
            if (isModifyItem && !insideModifyRoutine)
            {
                applyNetworkButton.Enabled = true;
                ModifyNetworkButton.Enabled = false;
                deleteNetworkButton.Enabled = false;
                IsModifyItem = false;
            }
        }
    }
}
