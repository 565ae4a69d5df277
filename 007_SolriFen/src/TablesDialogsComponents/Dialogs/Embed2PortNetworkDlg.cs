/*
 * Edits the list of two-port networks that are embedded into, or de-embedded from, port 1 or port
 * 2 of the active channel's transmission/reflection measurement. Each network is held in the list
 * view as one comma-separated text row. createTableItem builds that row from the entry controls
 * and createTableItemFromMT builds it from a middle-tier circuit; decodeTableItemString parses it
 * back into the controls and decodeTableItemStringForMT parses it into a new circuit in base
 * units. Because every encoder and decoder shares this row format, a change to the field order or
 * unit suffixes must be made in all four. The table is reloaded from the channel when the dialog
 * becomes visible or the channel changes, Apply sends it back whole, and it can be printed in
 * pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog form built on BaseDialogControl. The embedding object it edits is re-read from the
    /// active channel each time the dialog becomes visible and each time the active channel
    /// changes.
    /// </summary>
    public class Embed2PortNetworkDlg : BaseDialogControl
    {
        /// <summary>
        /// Scratch buffer for the row text. createTableItem or createTableItemFromMT must fill it
        /// before addItemToTable or replaceItemInTable reads it, so those calls always come in
        /// pairs.
        /// </summary>
        private string tableItemString;
        /// <summary>
        /// Index 0 is "Port 1" and index 1 is "Port 2"; createTableItem and decodeTableItemString
        /// rely on that order.
        /// </summary>
        private System.Windows.Forms.ComboBox vnaPortConfigSel;
        private System.Windows.Forms.Label vnaPortConfigLabel;
        private System.Windows.Forms.GroupBox twoPortNetworkGroupBox;
        private System.Windows.Forms.RadioButton S2PFileRadioButton;
        private System.Windows.Forms.RadioButton RCircuitRadioButton;
        private System.Windows.Forms.RadioButton TLineRadioButton;
        private System.Windows.Forms.RadioButton LCCircuitRadioButton;
        private System.Windows.Forms.GroupBox embedDemebedGroupBox;
        private System.Windows.Forms.RadioButton deembedRadioButton;
        private System.Windows.Forms.RadioButton embedRadioButton;
        private System.Windows.Forms.Button loadS2PButton;
        private System.Windows.Forms.ComboBox RTypeSel;
        private System.Windows.Forms.NumericUpDown TLossPE;
        private System.Windows.Forms.NumericUpDown TLengthPE;
        private System.Windows.Forms.NumericUpDown TImpedancePE;
        private System.Windows.Forms.Label LCInductanceLabel;
        private System.Windows.Forms.Label LCCapacitanceLabel;
        private System.Windows.Forms.NumericUpDown LCInductancePE;
        private System.Windows.Forms.NumericUpDown LCCapacitancePE;
        private System.Windows.Forms.ComboBox LCTypeSel;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Button deleteNetworkButton;
        /// <summary>
        /// Groups[0] holds Port 1 rows and Groups[1] holds Port 2 rows. The add, replace, send and
        /// print code all index the groups in that order.
        /// </summary>
        private System.Windows.Forms.ListView embedDeembedTabelListView;
        private System.Windows.Forms.Button applyNetworkButton;
        private System.Windows.Forms.Button printTableButton;
        private System.Windows.Forms.Button ModifyNetworkButton;
        private System.Windows.Forms.NumericUpDown RResistancePE;
        private System.Windows.Forms.Label RresistanceLabel;
        private System.Windows.Forms.Label TLossLabel;
        private System.Windows.Forms.Label TLengthLabel;
        private System.Windows.Forms.Label TImpedanceLabel;
        private System.Windows.Forms.GroupBox embedDemebedTabelGroupBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.PictureBox LCExamplePic;
        private System.Windows.Forms.Label TDielectricLabel;
        private System.Windows.Forms.NumericUpDown TDielectricPE;
        private System.Windows.Forms.ComboBox TDielectricComboBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        protected System.Windows.Forms.Label TLossFrequencyLabel;
        protected System.Windows.Forms.NumericUpDown TLossFreqPE;
        private System.Windows.Forms.TextBox s2PFileTB;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Its Checked state is written as "True" or "False" in the last field of an S2P row, and
        /// decoding turns it back into the circuit's swap-port flag.
        /// </summary>
        private System.Windows.Forms.CheckBox revertSParamCheckBox;

        private string[] networkConfigList = new string[9];
        /// <summary>
        /// Reset to "No File Loaded" by updateLocalVariable. A file chosen in the open dialog or
        /// text typed into s2PFileTB overwrites it.
        /// </summary>
        private string S2PFileName = "No File Loaded";
        /// <summary>
        /// True while a row picked with Modify Network is loaded into the controls, so that the
        /// next Add/Change replaces that row instead of appending one. Writing the field directly,
        /// as the reset paths do, skips the recolouring that the IsModifyItem setter performs.
        /// </summary>
        private bool isModifyItem = false;
        /// <summary>
        /// Index into the whole Items collection of the list view, not into a single group.
        /// </summary>
        private int itemIndexToModify = 0;

        /// <summary>
        /// Middle-tier embedding object of the active channel. It is nulled on a channel change and
        /// fetched again in updateLocalVariable.
        /// </summary>
        private IEmbeddingDeembedding embedDeembed = null;

        // page control of the print document
        private int pageStartItem = 0;  //start of each print page
        /// <summary>
        /// Number of lines printed per page. Line n is drawn at y = 30 × (n mod (maxItemPerPage +
        /// 1)).
        /// </summary>
        private int maxItemPerPage = 30;
        /// <summary>
        /// Counts the header lines, plus the rows of a finished group, that have used line numbers
        /// so far. Subtracting it from the running line number gives the row index inside the group
        /// being printed.
        /// </summary>
        private int headerOffset = 0;    //to exclude header from page item count
        private bool skipGroup1Header = false;  // printing of this header in this page is done
        private bool skipGroup2Header = false; // printing of this header in this page is done
        /// <summary>
        /// These flags persist between PrintPage calls of one print job; printTableButton_Click
        /// resets them before each job.
        /// </summary>
        private bool skipGroup1 = false;    // printing of this group in this page is done
        private bool skipGroup2 = false;    // printing of this group in this page is done

        /// <summary>
        /// Created on first use by EdeCirList. The same list is cleared and refilled on each send.
        /// </summary>
        private List<IEdeCircuit> edeCirList = null;

        private System.ComponentModel.IContainer components = null;

        private string TableItemString
        {
            get { return tableItemString; }
            set { tableItemString = value; }
        }

        /// <summary>
        /// Setting it to true paints every row black and then the row at itemIndexToModify blue;
        /// setting it to false paints that row black. itemIndexToModify must therefore be a valid
        /// index when this setter runs.
        /// </summary>
        private bool IsModifyItem
        {
            get
            {
                return isModifyItem;
            }
            set
            {
                isModifyItem = value;
                if (value)
                {
                    defaultTextColor();
                    embedDeembedTabelListView.Items[itemIndexToModify].ForeColor = Color.Blue;
                }
                else
                {
                    embedDeembedTabelListView.Items[itemIndexToModify].ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// The getter creates an empty list on first access, so callers never see null.
        /// </summary>
        private List<IEdeCircuit> EdeCirList
        {
            get
            {
                if (edeCirList == null)
                {
                    edeCirList = new List<IEdeCircuit>();
                }
                else
                    ;

                return edeCirList;
            }
            set
            {
                edeCirList = value;
            }
        }
        public IEmbeddingDeembedding EmbedDeembed
        {
            get { return embedDeembed; }
            set { embedDeembed = value; }
        }


        /// <summary>
        /// The labels get Terminator.GreekOmega as the ohm unit. The same character is the suffix
        /// that TrimUnit and TrimUnitDbStan look for in resistance and impedance fields.
        /// </summary>
        public Embed2PortNetworkDlg()
            : base()
        {
            InitializeComponent();
            RresistanceLabel.Text = "Resistance (" + Terminator.GreekOmega + ")";
            TImpedanceLabel.Text = "Impedance (" + Terminator.GreekOmega + ")";
        }

        // NOTE:  the Channels_ActiveChannelChangeEvent subscribed in case the dialog get hidden instead being closed. 
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // When the dialog is shown it takes the current application, listens for
            // active-channel changes and rebuilds the table from the channel's embedding object.
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                Channels.ActiveChannelChangeEvent += Channels_ActiveChannelChangeEvent;
                updateLocalVariable();
            }
            else
            {
                // When hidden, the dialog stops listening, so channel changes no longer rebuild
                // its table.
                Channels.ActiveChannelChangeEvent -= Channels_ActiveChannelChangeEvent;
            }
        }
        /// <summary>
        /// Drops the old channel's object and reloads everything from the new active channel. Rows
        /// added but not yet applied are discarded.
        /// </summary>
        private void Channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            embedDeembed = null;
            updateLocalVariable();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Channels can be null before the base dialog has been wired up, and the subscription
            // code dereferences it.
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }
        /// <summary>
        /// Rebuilds the dialog from the middle tier. It resets the file name and modify mode, sets
        /// the combos to their first entries and empties the table. It then adds one row per
        /// circuit in EmbedList, building each row's text with createTableItemFromMT and placing it
        /// with addItemToTable, and finally returns the buttons to add mode.
        /// </summary>
        private void updateLocalVariable()
        {
            EmbedDeembed = Channels.ActiveChannel.TransmisionReflection.EmbeddingDeembedding;

            S2PFileName = "No File Loaded";
            s2PFileTB.Text = "";

            // The field is set directly because the table is cleared just below, so there is no
            // row left to recolour.
            isModifyItem = false;

            defaultComboSelection();

            embedDeembedTabelListView.Items.Clear();

            if (EmbedDeembed.EmbedList.Count != 0)
            {
                foreach (IEdeCircuit ec in EmbedDeembed.EmbedList)
                {
                    PortNumberEnum selPort = createTableItemFromMT(ec);
                    addItemToTable(selPort);
                }
            }

            enableApplyDisableModDelete(true);

        }

        /// <summary>
        /// Paints every row black. The IsModifyItem setter uses it so that only one row at a time
        /// is shown in blue.
        /// </summary>
        private void defaultTextColor()
        {
            for (int i = 0; i < embedDeembedTabelListView.Items.Count; i++)
            {
                embedDeembedTabelListView.Items[i].ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Selects the first entry of each combo: Port 1, L(S)-C(P), R(S) and Air.
        /// </summary>
        private void defaultComboSelection()
        {
            vnaPortConfigSel.SelectedIndex = 0;
            LCTypeSel.SelectedIndex = 0;
            RTypeSel.SelectedIndex = 0;
            TDielectricComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Shared by all four network radio buttons. It switches on the sender's Name, not on its
        /// Checked state, showing that network's input controls and hiding the other three sets.
        /// </summary>
        private void networkRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            string nameString = ((RadioButton)sender).Name;

            switch (nameString)
            {
                case "LCCircuitRadioButton":
                    LCCompVisible(true);
                    RCompVisible(false);
                    TCompVisible(false);
                    S2pComVisible(false);
                    break;
                case "RCircuitRadioButton":
                    RCompVisible(true);
                    LCCompVisible(false);
                    TCompVisible(false);
                    S2pComVisible(false);
                    break;
                case "TLineRadioButton":
                    TCompVisible(true);
                    LCCompVisible(false);
                    RCompVisible(false);
                    S2pComVisible(false);
                    // Index 4 is "Other", the only choice with a typed dielectric constant.
                    // TCompVisible(true) has just shown TDielectricPE, so it is hidden again
                    // unless Other is selected.
                    if (TDielectricComboBox.SelectedIndex != 4)
                    {
                        TDielectricPE.Visible = false;
                    }
                    else
                    {
                        TDielectricPE.Visible = true;
                    }
                    break;
                case "S2PFileRadioButton":
                    S2pComVisible(true);
                    LCCompVisible(false);
                    RCompVisible(false);
                    TCompVisible(false);
                    break;
                default:
                    break;
            }

            // Any change of network type returns the buttons to add mode.
            enableApplyDisableModDelete(true);
        }

        /// <summary>
        /// Shows or hides the LC type, capacitance and inductance inputs and the example picture.
        /// </summary>
        private void LCCompVisible(bool isVisible)
        {
            LCTypeSel.Visible = isVisible;
            LCCapacitancePE.Visible = isVisible;
            LCCapacitanceLabel.Visible = isVisible;
            LCExamplePic.Visible = isVisible;
            LCInductanceLabel.Visible = isVisible;
            LCInductancePE.Visible = isVisible;
        }

        /// <summary>
        /// Shows or hides the resistance type and value inputs.
        /// </summary>
        private void RCompVisible(bool isVisible)
        {
            RTypeSel.Visible = isVisible;
            RresistanceLabel.Visible = isVisible;
            RResistancePE.Visible = isVisible;
        }
        /// <summary>
        /// Shows or hides every transmission-line input, including the ps-to-mm converter icon and
        /// the dielectric value field.
        /// </summary>
        private void TCompVisible(bool isVisible)
        {
            TImpedanceLabel.Visible = isVisible;
            TImpedancePE.Visible = isVisible;
            TLengthLabel.Visible = isVisible;
            TLengthPE.Visible = isVisible;
            psToMMPictureBox.Visible = isVisible;
            TLossLabel.Visible = isVisible;
            TLossPE.Visible = isVisible;
            TDielectricLabel.Visible = isVisible;
            TDielectricComboBox.Visible = isVisible;
            TDielectricPE.Visible = isVisible;
            TLossFrequencyLabel.Visible = isVisible;
            TLossFreqPE.Visible = isVisible;

        }
        /// <summary>
        /// Shows or hides the S2P load button, the path box and the swap checkbox.
        /// </summary>
        private void S2pComVisible(bool isVisible)
        {
            loadS2PButton.Visible = isVisible;
            s2PFileTB.Visible = isVisible;
            revertSParamCheckBox.Visible = isVisible;
        }

        /// <summary>
        /// Applies the same rule as the T-Line case: the numeric dielectric field is shown only for
        /// "Other" (index 4).
        /// </summary>
        private void TDielectricComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TDielectricComboBox.SelectedIndex != 4)
            {
                TDielectricPE.Visible = false;
            }
            else
            {
                TDielectricPE.Visible = true;
            }
        }

        /// <summary>
        /// Opens the ps-to-mm converter through the base dialog's changeDialog_Click and then reads
        /// its LengthInMM. The value is clamped into TLengthPE's range; for example, a result above
        /// Maximum becomes Maximum. If the conversion throws, the message is logged and the length
        /// is left unchanged.
        /// </summary>
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            try
            {
                decimal dTemp = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);
                if (dTemp > TLengthPE.Maximum)
                {
                    dTemp = TLengthPE.Maximum;
                }
                else if (dTemp < TLengthPE.Minimum)
                {
                    dTemp = TLengthPE.Minimum;
                }
                else
                    ;
                TLengthPE.Value = dTemp;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Validates and stores the current network as a table row. When not in modify mode the row
        /// is appended; in modify mode the row at itemIndexToModify is replaced.
        /// </summary>
        private void applyNetworkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Rejects the add once the table already holds 50 rows, counted across both
                // groups. The finally block still runs after this return.
                if ( embedDeembedTabelListView.Items.Count > 49 )
                {
                   MessageBox.Show(this, "Networks exceed max allowed.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
                }

                PortNumberEnum selPort = createTableItem();
                if (!isModifyItem)
                {
                    addItemToTable(selPort);
                }
                else
                {
                    replaceItemInTable(selPort);
                }
            }
            catch (VNAArgumentException ex)
            {
                // Only file-name problems are shown to the user; other VNAArgumentException codes
                // end the add silently.
                if (ex.ErrorCode == ExceptionEnum.ArgFileNameProblem)
                {
                    MessageBox.Show(this, ex.Message, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    ;
                return;
            }
            finally
            {
                if (isModifyItem)
                {
                    // Goes through the property, not the field, so the edited row is painted black
                    // again.
                    IsModifyItem = false;
                }
                else
                    ;
                enableApplyDisableModDelete(true);
            }
        }

        // decode from MT to GUI string
        private PortNumberEnum createTableItemFromMT(IEdeCircuit ec)
        {
            // Builds the row text from a circuit stored in base units, converting to the dialog's
            // units. For example, Cap1 1.5e-12 becomes "1.5pF", Ind1 2e-9 becomes "2nH", Length
            // 0.0254 becomes "25.4mm", LineLoss 500 becomes "0.5dB/mm" and RefFrequency 2.5e9
            // becomes "2.5GHz". Returns the port, which decides the row's group.
            PortNumberEnum selPort = PortNumberEnum.PortNumber1;

            switch (ec.CalPort)
            {
                case CalPort.Port1:
                    TableItemString = "Port 1";
                    selPort = PortNumberEnum.PortNumber1;
                    break;
                case CalPort.Port2:
                    TableItemString = "Port 2";
                    selPort = PortNumberEnum.PortNumber2;
                    break;
                default:
                    break;
            }
            // Any EmbedType other than Embed is written as De-embedded.
            if (ec.EmbedType == EmbedType.Embed)
            {
                TableItemString += ", Embedded";
            }
            else
            {
                TableItemString += ", De-embedded";
            }

            if ((ec.CircuitType == CircuitType.ParallelCapacitanceSeriesInductance) || (ec.CircuitType == CircuitType.SeriesCapacitanceParallelInductance)
                || (ec.CircuitType == CircuitType.ParallelInductanceSeriesCapacitance) || (ec.CircuitType == CircuitType.SeriesInductanceParallelCapacitance))
            {
                // Cap1 and Ind1 are doubles, so the double overload of Trim0 formats them after
                // scaling to pF and nH.
                TableItemString = TableItemString + ", LC_Circuit, " + decodeCircuitType(ec.CircuitType) + ", " +
                    Trim0(ec.Cap1 * 1000000000000) + "pF, " + Trim0(ec.Ind1 * 1000000000) + "nH";
            }
            else if ((ec.CircuitType == CircuitType.ParallelResistance) || (ec.CircuitType == CircuitType.SeriesResistance))
            {
                TableItemString = TableItemString + ", R_Circuit, " + decodeCircuitType(ec.CircuitType) + ", " +
                    Trim0(ec.Resistance) + Terminator.GreekOmega;
            }
            else if (ec.CircuitType == CircuitType.TransmissionLine)
            {
                // Field order is impedance, length, loss, reference frequency, dielectric. The
                // decoders read it by position from index 3 through 7.
                TableItemString = TableItemString + ", T_Line, " + Trim0(ec.LineImpedance) + Terminator.GreekOmega + ", " +
                    Trim0(ec.Length * 1000.0) + "mm, " + Trim0(ec.LineLoss / 1000.0) + "dB/mm, " + Trim0(ec.RefFrequency / 1e9) + "GHz, " +
                    decodeTDielectric(ec.RelDielectric);
            }
            else if (ec.CircuitType == CircuitType.File_SParameters)
            {
                // The S2P row holds the file path followed by bool.ToString of the swap flag,
                // which is "True" or "False".
                TableItemString = TableItemString + ", S2P_File, " + ec.S2PFileSpec + ", " + ec.IsSwapPort.ToString();
            }

            return selPort;
        }

        /// <summary>
        /// Maps the circuit type to the short labels used in LCTypeSel and RTypeSel, which the
        /// decoders switch on. A transmission line or S2P type gives an empty string, but those
        /// rows do not use this field.
        /// </summary>
        private string decodeCircuitType(CircuitType circuitType)
        {
            string sTemp = "";

            switch (circuitType)
            {
                case CircuitType.ParallelCapacitanceSeriesInductance:
                    sTemp = "C(P)-L(S)";
                    break;
                case CircuitType.SeriesCapacitanceParallelInductance:
                    sTemp = "C(S)-L(P)";
                    break;
                case CircuitType.ParallelInductanceSeriesCapacitance:
                    sTemp = "L(P)-C(S)";
                    break;
                case CircuitType.SeriesInductanceParallelCapacitance:
                    sTemp = "L(S)-C(P)";
                    break;
                case CircuitType.ParallelResistance:
                    sTemp = "R(P)";
                    break;
                case CircuitType.SeriesResistance:
                    sTemp = "R(S)";
                    break;
                default:
                    break;
            }

            return sTemp;
        }

        /// <summary>
        /// Matches on the text of the double, so only values that print exactly as listed get a
        /// named material. For example, 2.1 prints as "2.1" and becomes "Teflon(2.10)", while 1.5
        /// becomes "Other(1.5)", the form the decoders strip back to a number.
        /// </summary>
        private string decodeTDielectric(double dielectric)
        {
            string tDstring = "";

            switch (dielectric.ToString().Trim())
            {
                case "1.000649":
                    tDstring = "Air(1.000649)";
                    break;
                case "2.26":
                    tDstring = "Polyethylene(2.26)";
                    break;
                case "2.1":
                case "2.10":
                    tDstring = "Teflon(2.10)";
                    break;
                case "1.69":
                    tDstring = "MicroporousTeflon(1.69)";
                    break;
                default:
                    {
                        tDstring = "Other(" + dielectric.ToString() + ")";
                        break;
                    }
            }

            return tDstring;
        }

        /// <summary>
        /// Builds the row text from the controls, keeping the values in dialog units (pF, nH, mm,
        /// dB/mm, GHz) and taking the type labels straight from the combo text. Returns the
        /// selected port for grouping. For an S2P network it throws VNAArgumentException with
        /// ArgFileNameProblem when the path is empty or the file does not exist.
        /// </summary>
        private PortNumberEnum createTableItem()
        {
            PortNumberEnum selPort = PortNumberEnum.PortNumber1;

            switch (vnaPortConfigSel.SelectedIndex)
            {
                case 0:
                    TableItemString = "Port 1";
                    selPort = PortNumberEnum.PortNumber1;
                    break;
                case 1:
                    TableItemString = "Port 2";
                    selPort = PortNumberEnum.PortNumber2;
                    break;
                default:
                    break;
            }

            if (embedRadioButton.Checked)
            {
                TableItemString += ", Embedded";
            }
            else
            {
                TableItemString += ", De-embedded";
            }

            if (LCCircuitRadioButton.Checked)
            {
                TableItemString = TableItemString + ", LC_Circuit, " + LCTypeSel.Text + ", " +
                    Trim0(LCCapacitancePE.Value) + "pF, " + Trim0(LCInductancePE.Value) + "nH";
            }
            else if (RCircuitRadioButton.Checked)
            {
                TableItemString = TableItemString + ", R_Circuit, " + RTypeSel.Text + ", " +
                    Trim0(RResistancePE.Value) + Terminator.GreekOmega;
            }
            else if (TLineRadioButton.Checked)
            {
                TableItemString = TableItemString + ", T_Line, " + Trim0(TImpedancePE.Value) + Terminator.GreekOmega + ", " +
                    Trim0(TLengthPE.Value) + "mm, " + Trim0(TLossPE.Value) + "dB/mm, " + Trim0(TLossFreqPE.Value) + "GHz, " + TDielectricComboBox.Text;
                // Visible only when "Other" is chosen, which appends "(value)" to give the same
                // "Other(x)" form that createTableItemFromMT writes.
                if (TDielectricPE.Visible)
                {
                    TableItemString = TableItemString + "(" + Trim0(TDielectricPE.Value) + ")";
                }
            }
            else if (S2PFileRadioButton.Checked)
            {
                if (s2PFileTB.Text == string.Empty)
                {
                    throw (new VNAArgumentException(ExceptionEnum.ArgFileNameProblem, "S2P file not loaded", "Invalid File"));
                }

                // The text box content is used, so a path typed by hand takes priority over the
                // last file-dialog choice.
                S2PFileName = s2PFileTB.Text;
                if (!System.IO.File.Exists(S2PFileName))
                {
                    throw (new VNAArgumentException(ExceptionEnum.ArgFileNameProblem, "File " + S2PFileName + " not found", "Invalid File"));
                }
                else
                {
                    TableItemString = TableItemString + ", S2P_File, " + S2PFileName + ", " + revertSParamCheckBox.Checked;
                }
            }

            return selPort;
        }

        /// <summary>
        /// Appends the row to Items and assigns it to the Port 1 or Port 2 group according to
        /// selPort.
        /// </summary>
        private void addItemToTable(PortNumberEnum selPort)
        {
            ListViewItem item = new ListViewItem();
            item.Text = TableItemString;
            if (selPort == PortNumberEnum.PortNumber1)
            {
                item.Group = embedDeembedTabelListView.Groups[0];
            }
            else
            {
                item.Group = embedDeembedTabelListView.Groups[1];
            }
            embedDeembedTabelListView.Items.Add(item);
        }

        /// <summary>
        /// Rewrites the row in place. It is moved to the other group if the port was changed, while
        /// its index in Items stays the same.
        /// </summary>
        private void replaceItemInTable(PortNumberEnum selPort)
        {
            if (selPort == PortNumberEnum.PortNumber1)
            {
                embedDeembedTabelListView.Items[itemIndexToModify].Text = TableItemString;
                embedDeembedTabelListView.Items[itemIndexToModify].Group = embedDeembedTabelListView.Groups[0];
            }
            else
            {
                embedDeembedTabelListView.Items[itemIndexToModify].Text = TableItemString;
                embedDeembedTabelListView.Items[itemIndexToModify].Group = embedDeembedTabelListView.Groups[1];
            }
        }

        /// <summary>
        /// Rebuilds the whole middle-tier list from the table, Port 1 rows first and then Port 2
        /// rows, parsing each row with decodeTableItemStringForMT. The list is assigned to
        /// EmbedList in one step. An exception before that step leaves the middle tier's list
        /// unassigned.
        /// </summary>
        private void sendNetworkToMT()
        {
            
            try
            {
                EdeCirList.Clear();
                foreach (ListViewItem item in embedDeembedTabelListView.Groups[0].Items)
                {
                    EdeCirList.Add(decodeTableItemStringForMT(item.Text));
                }
                foreach (ListViewItem item in embedDeembedTabelListView.Groups[1].Items)
                {
                    EdeCirList.Add(decodeTableItemStringForMT(item.Text));
                }

                EmbedDeembed.EmbedList = EdeCirList;
            }
            catch (VNAArgumentException ex)
            {
                // File problems are shown to the user and logged; any other argument error is only
                // logged.
                if (ex.ErrorCode == ExceptionEnum.ArgFileNameProblem)
                {
                    MessageBox.Show(this, ex.Message, "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WriteErrorToEventLog(ex.Message);
                }
                else
                {
                    WriteErrorToEventLog(ex.Message);
                }
                return;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog(ex.Message);
                return;
            }
            finally
            {
                // SendCommit is set even when the send failed.
                SendCommit = true;
            }
        }
 
        /// <summary>
        /// Removes trailing zeros after the decimal point and then a bare trailing point. For
        /// example, 12.5000 becomes "12.5" and 50.000 becomes "50", while 100, which has no point,
        /// is left as "100".
        /// </summary>
        private string Trim0(decimal UIvalue)
        {
            string sTemp = UIvalue.ToString();
            if (sTemp.Contains("."))
            {
                sTemp = sTemp.TrimEnd(new Char[] { '0' });
                if (sTemp.EndsWith("."))
                {
                    sTemp = sTemp.TrimEnd(new Char[] { '.' });
                }
            }

            return sTemp;
        }
        /// <summary>
        /// Same trimming for doubles. Text without a point, such as an exponent form like "1E-05",
        /// is returned unchanged.
        /// </summary>
        private string Trim0(double MTvalue)
        {
            string sTemp = MTvalue.ToString();
            if (sTemp.Contains("."))
            {
                sTemp = sTemp.TrimEnd(new Char[] { '0' });
                if (sTemp.EndsWith("."))
                {
                    sTemp = sTemp.TrimEnd(new Char[] { '.' });
                }
            }

            return sTemp;
        }

        /// <summary>
        /// The data folder under the system's default data path; the S2P loader creates it if it is
        /// missing.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// Ensures the data folder exists and asks for a .s2p file. Cancelling leaves the current
        /// path unchanged.
        /// </summary>
        private void loadS2PButton_Click(object sender, EventArgs e)
        {
            if ( !Directory.Exists(DataPath) )
            {
                Directory.CreateDirectory(DataPath);
            }
            openFileDialog1.Filter = "S2P file (.s2p)|*.s2p";
            openFileDialog1.FilterIndex = 1;
            if ( openFileDialog1.ShowDialog() != DialogResult.Cancel )
            {
                S2PFileName = openFileDialog1.FileName;
                s2PFileTB.Text = S2PFileName;
            }
        }



        /// <summary>
        /// Empties only the table; the middle tier keeps its list until Apply is pressed.
        /// </summary>
        private void clearAllButton_Click(object sender, EventArgs e)
        {
            isModifyItem = false;
            embedDeembedTabelListView.Items.Clear();
            enableApplyDisableModDelete(true);
        }

        /// <summary>
        /// Removes the single selected row; the button is enabled only while a row is selected. If
        /// the row being modified sits below the deleted row, its index shifts up by one. For
        /// example, modifying index 3 and deleting index 1 makes it 2. Deleting the row being
        /// modified ends modify mode.
        /// </summary>
        private void deleteNetworkButton_Click(object sender, EventArgs e)
        {
            int deleteIndex = embedDeembedTabelListView.SelectedItems[0].Index;
            embedDeembedTabelListView.Items.RemoveAt(deleteIndex);
            if (isModifyItem && deleteIndex < itemIndexToModify)
                itemIndexToModify--;
            else if (deleteIndex == itemIndexToModify)
                isModifyItem = false;
            enableApplyDisableModDelete(true);
        }

        /// <summary>
        /// Enters modify mode for the selected row, paints it blue and loads its fields into the
        /// controls. It then re-enables Add/Change, which writes the edit back.
        /// </summary>
        private void ModifyNetworkButton_Click(object sender, EventArgs e)
        {
            itemIndexToModify = embedDeembedTabelListView.SelectedItems[0].Index;

            IsModifyItem = true;

            decodeTableItemString(embedDeembedTabelListView.Items[itemIndexToModify].Text);

            enableApplyDisableModDelete(true);

        }

        // decode GUI items to a class for MT 
        private IEdeCircuit decodeTableItemStringForMT(string itemString)
        {
            IEdeCircuit ec = embedDeembed.GetBlankCircuit();

            string[] lines = itemString.Split(',');

            try
            {
                // Field 0 is compared without Trim because it starts the row and has no leading
                // space.
                switch (lines[0])
                {
                    case "Port 1":
                        ec.CalPort = CalPort.Port1;
                        break;
                    case "Port 2":
                        ec.CalPort = CalPort.Port2;
                        break;
                    default:
                        break;
                }
                switch (lines[1].Trim())
                {
                    case "Embedded":
                        ec.EmbedType = EmbedType.Embed;
                        break;
                    case "De-embedded":
                        ec.EmbedType = EmbedType.Deembed;
                        break;
                    default:
                        break;
                }
                switch (lines[2].Trim())
                {
                    case "LC_Circuit":
                        switch (lines[3].Trim())
                        {
                            case "L(S)-C(P)":
                                ec.CircuitType = CircuitType.SeriesInductanceParallelCapacitance;
                                break;
                            case "L(P)-C(S)":
                                ec.CircuitType = CircuitType.ParallelInductanceSeriesCapacitance;
                                break;
                            case "C(S)-L(P)":
                                ec.CircuitType = CircuitType.SeriesCapacitanceParallelInductance;
                                break;
                            case "C(P)-L(S)":
                                ec.CircuitType = CircuitType.ParallelCapacitanceSeriesInductance;
                                break;
                            default:
                                break;
                        }
                        // For example, " 1.5pF" becomes 1.5e-12 and " 2nH" becomes 2e-9.
                        ec.Cap1 = TrimUnitDbStan(lines[4]);
                        ec.Ind1 = TrimUnitDbStan(lines[5]);
                        break;
                    case "R_Circuit":
                        switch (lines[3].Trim())
                        {
                            case "R(S)":
                                ec.CircuitType = CircuitType.SeriesResistance;
                                break;
                            case "R(P)":
                                ec.CircuitType = CircuitType.ParallelResistance;
                                break;
                            default:
                                break;
                        }
                        ec.Resistance = TrimUnitDbStan(lines[4]);
                        break;
                    case "T_Line":
                        ec.CircuitType = CircuitType.TransmissionLine;
                        // For example, " 50Ω" gives 50, " 25.4mm" gives 0.0254, " 0.5dB/mm" gives
                        // 500 and " 2.5GHz" gives 2.5e9.
                        ec.LineImpedance = TrimUnitDbStan(lines[3]);
                        ec.Length = TrimUnitDbStan(lines[4]);
                        ec.LineLoss = TrimUnitDbStan(lines[5]);
                        ec.RefFrequency = TrimUnitDbStan(lines[6]);
                        switch (lines[7].Trim())
                        {
                            case "Air(1.000649)":
                                ec.RelDielectric = 1.000649;
                                break;
                            case "Ployethylene(2.26)":
                            case "Polyethylene(2.26)":
                                ec.RelDielectric = 2.26;
                                break;
                            case "Teflon(2.10)":
                                ec.RelDielectric = 2.1;
                                break;
                            case "MicroporousTeflon(1.69)":
                                ec.RelDielectric = 1.69;
                                break;
                            default:
                                // TrimStart removes any leading characters from the set O, t, h,
                                // e, r and "(", and Remove drops the closing ")". For example,
                                // "Other(1.5)" becomes "1.5)" and then "1.5". This works because
                                // digits are not in the set.
                                string TrimText = lines[7].Trim().TrimStart("Other(".ToCharArray());   //other(1.5)
                                ec.RelDielectric = TrimUnitDbStan(TrimText.Remove(TrimText.Length - 1));
                                break;
                        }
                        break;
                    case "S2P_File":
                        ec.CircuitType = CircuitType.File_SParameters;
                        ec.S2PFileSpec = lines[3].Trim();
                        // The swap flag is true only for the exact text "True" that bool.ToString
                        // produced; anything else is false.
                        if (lines[4].Trim() == "True")
                        {
                            ec.IsSwapPort = true;
                        }
                        else
                        {
                            ec.IsSwapPort = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }

            return ec;
        }

        // decode GUI items back to GUI
        private void decodeTableItemString(string itemString)
        {
            string[] lines = itemString.Split(',');

            try
            {
                switch (lines[0])
                {
                    case "Port 1":
                        vnaPortConfigSel.SelectedIndex = 0;
                        break;
                    case "Port 2":
                        vnaPortConfigSel.SelectedIndex = 1;
                        break;
                    default:
                        break;
                }
                switch (lines[1].Trim())
                {
                    case "Embedded":
                        embedRadioButton.Checked = true;
                        break;
                    case "De-embedded":
                        deembedRadioButton.Checked = true;
                        break;
                    default:
                        break;
                }
                switch (lines[2].Trim())
                {
                    case "LC_Circuit":
                        LCCircuitRadioButton.Checked = true;
                        switch (lines[3].Trim())
                        {
                            case "L(S)-C(P)":
                                // These indices follow the item order of LCTypeSel: L(S)-C(P),
                                // L(P)-C(S), C(S)-L(P), C(P)-L(S).
                                LCTypeSel.SelectedIndex = 0;
                                break;
                            case "L(P)-C(S)":
                                LCTypeSel.SelectedIndex = 1;
                                break;
                            case "C(S)-L(P)":
                                LCTypeSel.SelectedIndex = 2;
                                break;
                            case "C(P)-L(S)":
                                LCTypeSel.SelectedIndex = 3;
                                break;
                            default:
                                break;
                        }
                        LCCapacitancePE.Value = TrimUnit(lines[4]);
                        LCInductancePE.Value = TrimUnit(lines[5]);
                        break;
                    case "R_Circuit":
                        RCircuitRadioButton.Checked = true;
                        switch (lines[3].Trim())
                        {
                            case "R(S)":
                                RTypeSel.SelectedIndex = 0;
                                break;
                            case "R(P)":
                                RTypeSel.SelectedIndex = 1;
                                break;
                            default:
                                break;
                        }
                        RResistancePE.Value = TrimUnit(lines[4]);
                        break;
                    case "T_Line":
                        TLineRadioButton.Checked = true;
                        TImpedancePE.Value = TrimUnit(lines[3]);
                        TLengthPE.Value = TrimUnit(lines[4]);
                        TLossPE.Value = TrimUnit(lines[5]);
                        TLossFreqPE.Value = TrimUnit(lines[6]);
                        switch (lines[7].Trim())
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
                                // Selecting index 4 raises
                                // TDielectricComboBox_SelectedIndexChanged, which shows the
                                // numeric field before it is filled.
                                TDielectricComboBox.SelectedIndex = 4;
                                string TrimText = lines[7].Trim().TrimStart("Other(".ToCharArray());   //other(1.5)
                                TDielectricPE.Value = TrimUnit(TrimText.Remove(TrimText.Length - 1));
                                break;
                        }
                        break;
                    case "S2P_File":
                        S2PFileRadioButton.Checked = true;
                        s2PFileTB.Text = lines[3];
                        if (lines[4].Trim() == "True")
                        {
                            revertSParamCheckBox.Checked = true;
                        }
                        else
                        {
                            revertSParamCheckBox.Checked = false;
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
        }


        /// <summary>
        /// Strips a unit suffix by its length and converts the rest to decimal without scaling.
        /// "dB/mm" must be tested before "mm" because it contains "mm". For example, "0.5dB/mm"
        /// drops 5 characters to give 0.5, "25.4mm" drops 2, "50Ω" drops 1 and "2.5GHz" drops 3.
        /// Text without a known suffix is converted as it is.
        /// </summary>
        private decimal TrimUnit(string itemString)
        {
            decimal decTemp = new decimal(0);
            itemString = itemString.Trim();

            if (itemString.Contains("dB/mm"))
            {
                decTemp = Convert.ToDecimal(itemString.Remove(itemString.Length - 5));
            }
            else if (itemString.Contains("pF") || itemString.Contains("nH") || itemString.Contains("mm"))
            {
                decTemp = Convert.ToDecimal(itemString.Remove(itemString.Length - 2));
            }
            else if (itemString.Contains(Terminator.GreekOmega))
            {
                decTemp = Convert.ToDecimal(itemString.Remove(itemString.Length - 1));
            }
            else if (itemString.Contains("GHz"))
            {
                decTemp = Convert.ToDecimal(itemString.Remove(itemString.Length - 3));
            }
            else
            {
                decTemp = Convert.ToDecimal(itemString);
            }

            return decTemp;
        }

        /// <summary>
        /// Same suffix rules as TrimUnit, but scales to base units as the inverse of
        /// createTableItemFromMT. dB/mm is multiplied by 1000, pF divided by 1e12, nH divided by
        /// 1e9, mm divided by 1000 and GHz multiplied by 1e9; ohms are unchanged. For example,
        /// "2.5GHz" gives 2.5e9.
        /// </summary>
        private double TrimUnitDbStan(string itemString)
        {
            double dblTemp = 0.0;
            itemString = itemString.Trim();

            if (itemString.Contains("dB/mm"))
            {
                dblTemp = Convert.ToDouble(itemString.Remove(itemString.Length - 5)) * 1000.0;
            }
            else if (itemString.Contains("pF"))
            {
                dblTemp = Convert.ToDouble(itemString.Remove(itemString.Length - 2)) / 1.0e12;
            }
            else if (itemString.Contains("nH"))
            {
                dblTemp = Convert.ToDouble(itemString.Remove(itemString.Length - 2)) / 1.0e9;
            }
            else if (itemString.Contains("mm"))
            {
                dblTemp = Convert.ToDouble(itemString.Remove(itemString.Length - 2)) / 1000.0;
            }
            else if (itemString.Contains(Terminator.GreekOmega))
            {
                dblTemp = Convert.ToDouble(itemString.Remove(itemString.Length - 1));
            }
            else if (itemString.Contains("GHz"))
            {
                dblTemp = Convert.ToDouble(itemString.Remove(itemString.Length - 3)) * 1.0e9;
            }
            else
            {
                dblTemp = Convert.ToDouble(itemString);
            }

            return dblTemp;
        }

        /// <summary>
        /// Pushes the current table to the middle tier.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            sendNetworkToMT();
        }

        /// <summary>
        /// With a row selected, Modify and Delete are enabled and Add/Change is disabled; otherwise
        /// the reverse.
        /// </summary>
        private void embedDeembedTabelListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (anyItemSelected())
            {
                enableApplyDisableModDelete(false);
            }
            else
            {
                enableApplyDisableModDelete(true);
            }
        }
        /// <summary>
        /// true puts the buttons in add mode and false in edit mode. Add/Change is always in the
        /// opposite state to Modify and Delete.
        /// </summary>
        private void enableApplyDisableModDelete(bool isEnabled)
        {
            applyNetworkButton.Enabled = isEnabled;
            ModifyNetworkButton.Enabled = !isEnabled;
            deleteNetworkButton.Enabled = !isEnabled;
        }
        /// <summary>
        /// Shows the printer dialog and, on OK, prints the table through
        /// ThePrintDocument_PrintPage, which is raised once per page for as long as HasMorePages
        /// stays set. The line counter and headerOffset both start at 1 so that the first line is
        /// not drawn at y = 0. Any exception here is reported as a missing printer and logged.
        /// </summary>
        private void printTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDialog dialog = new PrintDialog();
                PrintDocument doc = new PrintDocument();
                dialog.Document = doc;

                doc.PrintPage += new PrintPageEventHandler(ThePrintDocument_PrintPage);
                // Call ShowDialog
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // reset print param 
                    pageStartItem = 1;
                    headerOffset = 1;
                    skipGroup1 = false;   // print this group
                    skipGroup2 = false;
                    skipGroup1Header = false;   // print this header
                    skipGroup2Header = false;
                    doc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
                return;
            }
        }
        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            float xLoc = 30;
            float yLoc = 30;
            int i = 0;

            try
            {
                Font bFont = new Font("Tahoma", 12, FontStyle.Bold);

                int itemIndexStart = pageStartItem;

                if ((embedDeembedTabelListView.Groups[0].Items.Count != 0) && !skipGroup1)
                {
                    bool group1Last = false;
                    // group header: if not skipped
                    if (!skipGroup1Header)
                    {
                        // The header takes the current line; the counter and headerOffset both
                        // advance. For example, headerOffset 1 becomes 2 while the line moves to
                        // 2, so the first row uses index 2 − 2 = 0.
                        e.Graphics.DrawString("DUT -> Port 1 Network", bFont, Brushes.Blue, xLoc, yLoc * (itemIndexStart % (maxItemPerPage + 1)));
                        itemIndexStart++;
                        headerOffset++;
                        // If the header itself fills the page, it is marked as done so the next
                        // page continues with rows and no header.
                        if (checkEndofPage(itemIndexStart, e))
                        {
                            skipGroup1Header = true;
                        }
                    }

                    // group items
                    for (i = itemIndexStart; i < embedDeembedTabelListView.Groups[0].Items.Count + headerOffset; i++)
                    {
                        ListViewItem item = embedDeembedTabelListView.Groups[0].Items[i - headerOffset];
                        e.Graphics.DrawString(item.Text, item.Font, Brushes.Black, xLoc, yLoc * (i % (maxItemPerPage + 1)));

                        // If the page fills inside group 1, skipGroup2 stops Port 2 from being
                        // drawn on this page, and the next page continues group 1 without its
                        // header.
                        if (checkEndofPage(i, e))
                        {
                            skipGroup1Header = true;
                            skipGroup2 = true;
                            break;
                        }

                        if (i == embedDeembedTabelListView.Groups[0].Items.Count + headerOffset - 1)
                        {
                            group1Last = true;
                        }
                    }

                    if (group1Last)
                    {
                        headerOffset = headerOffset + embedDeembedTabelListView.Groups[0].Items.Count;
                        itemIndexStart = headerOffset;
                    }
                }


                if ((embedDeembedTabelListView.Groups[1].Items.Count != 0) && !skipGroup2)
                {
                    if (!skipGroup2Header)
                    {
                        e.Graphics.DrawString("DUT -> Port 2 Network", bFont, Brushes.Blue, xLoc, yLoc * (itemIndexStart % (maxItemPerPage + 1)));
                        itemIndexStart++;
                        headerOffset++;
                        if (checkEndofPage(itemIndexStart, e))
                        {
                            // Once Port 2 spills over, later pages skip group 1 entirely.
                            skipGroup2Header = true;
                            skipGroup1 = true;
                        }
                    }

                    // group items
                    for (i = itemIndexStart; i < embedDeembedTabelListView.Groups[1].Items.Count + headerOffset; i++)
                    {
                        ListViewItem item = embedDeembedTabelListView.Groups[1].Items[i - headerOffset];
                        e.Graphics.DrawString(item.Text, item.Font, Brushes.Black, xLoc, yLoc * (i % (maxItemPerPage + 1)));

                        // The last-row test comes before the end-of-page test, so a group that
                        // ends exactly on a page boundary does not request an empty extra page.
                        if (i == embedDeembedTabelListView.Groups[1].Items.Count + headerOffset - 1)
                        {
                            break;
                        }
                        else if (checkEndofPage(i, e))
                        {
                            skipGroup2Header = true;
                            skipGroup1 = true;
                            break;
                        }
                    }
                }

                // Cleared on every page so that a page which skipped Port 2 because of a group 1
                // overflow does not block Port 2 on the pages that follow.
                skipGroup2 = false;  // reset this for next page process
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fail to print", "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WriteErrorToEventLog(ex.Message);
                return;
            }
        }
        /// <summary>
        /// Reports a page end when itemNum is a nonzero multiple of maxItemPerPage. In that case it
        /// sets HasMorePages and the next page's first line; for example, 30 gives pageStartItem
        /// 31.
        /// </summary>
        private bool checkEndofPage(int itemNum, PrintPageEventArgs e)
        {
            bool endOfPage = false;
            if ((itemNum != 0) && (itemNum % maxItemPerPage == 0))
            {
                e.HasMorePages = true;
                endOfPage = true;
                pageStartItem = itemNum + 1;
            }
            return endOfPage;
        }

        /// <summary>
        /// Uses the same enable rule as the selection handler, so the buttons also refresh on a
        /// plain click.
        /// </summary>
        private void embedDeembedTabelListView_Click(object sender, EventArgs e)
        {
            if (anyItemSelected())
            {
                enableApplyDisableModDelete(false);
            }
            else
            {
                enableApplyDisableModDelete(true);
            }
        }

        /// <summary>
        /// True when any row is selected; MultiSelect is off, so there is at most one.
        /// </summary>
        private bool anyItemSelected()
        {
            bool ItemSelected = false;
            foreach (ListViewItem item in embedDeembedTabelListView.Items)
            {
                if (item.Selected)
                {
                    ItemSelected = true;
                    break;
                }
            }

            return ItemSelected;
        }

        /// <summary>
        /// Passes straight to the base handler that all the numeric entry fields share.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Disposes the component container and then lets the base class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. LC Circuit and De-embedding start checked, so only
        /// the LC inputs are visible at first. The list view allows a single selection and gets the
        /// Port 1 group before the Port 2 group, the order all group indexing relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Embed2PortNetworkDlg));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("DUT -> Port 1 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("DUT -> Port 2 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            this.vnaPortConfigLabel = new System.Windows.Forms.Label();
            this.vnaPortConfigSel = new System.Windows.Forms.ComboBox();
            this.embedDemebedGroupBox = new System.Windows.Forms.GroupBox();
            this.deembedRadioButton = new System.Windows.Forms.RadioButton();
            this.embedRadioButton = new System.Windows.Forms.RadioButton();
            this.twoPortNetworkGroupBox = new System.Windows.Forms.GroupBox();
            this.revertSParamCheckBox = new System.Windows.Forms.CheckBox();
            this.s2PFileTB = new System.Windows.Forms.TextBox();
            this.TLossFrequencyLabel = new System.Windows.Forms.Label();
            this.TLossFreqPE = new System.Windows.Forms.NumericUpDown();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.TDielectricLabel = new System.Windows.Forms.Label();
            this.LCExamplePic = new System.Windows.Forms.PictureBox();
            this.TDielectricPE = new System.Windows.Forms.NumericUpDown();
            this.TDielectricComboBox = new System.Windows.Forms.ComboBox();
            this.RResistancePE = new System.Windows.Forms.NumericUpDown();
            this.RresistanceLabel = new System.Windows.Forms.Label();
            this.TLossLabel = new System.Windows.Forms.Label();
            this.TLengthLabel = new System.Windows.Forms.Label();
            this.TImpedanceLabel = new System.Windows.Forms.Label();
            this.loadS2PButton = new System.Windows.Forms.Button();
            this.RTypeSel = new System.Windows.Forms.ComboBox();
            this.TLossPE = new System.Windows.Forms.NumericUpDown();
            this.TLengthPE = new System.Windows.Forms.NumericUpDown();
            this.TImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.LCInductanceLabel = new System.Windows.Forms.Label();
            this.LCCapacitanceLabel = new System.Windows.Forms.Label();
            this.LCInductancePE = new System.Windows.Forms.NumericUpDown();
            this.LCCapacitancePE = new System.Windows.Forms.NumericUpDown();
            this.LCTypeSel = new System.Windows.Forms.ComboBox();
            this.S2PFileRadioButton = new System.Windows.Forms.RadioButton();
            this.RCircuitRadioButton = new System.Windows.Forms.RadioButton();
            this.TLineRadioButton = new System.Windows.Forms.RadioButton();
            this.LCCircuitRadioButton = new System.Windows.Forms.RadioButton();
            this.applyNetworkButton = new System.Windows.Forms.Button();
            this.embedDeembedTabelListView = new System.Windows.Forms.ListView();
            this.deleteNetworkButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.ModifyNetworkButton = new System.Windows.Forms.Button();
            this.printTableButton = new System.Windows.Forms.Button();
            this.embedDemebedTabelGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.embedDemebedGroupBox.SuspendLayout();
            this.twoPortNetworkGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLossFreqPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCExamplePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TDielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RResistancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLengthPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TImpedancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCInductancePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCapacitancePE)).BeginInit();
            this.embedDemebedTabelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.embedDemebedTabelGroupBox);
            this.scrollablePanel.Controls.Add(this.printTableButton);
            this.scrollablePanel.Controls.Add(this.applyNetworkButton);
            this.scrollablePanel.Controls.Add(this.twoPortNetworkGroupBox);
            this.scrollablePanel.Controls.Add(this.embedDemebedGroupBox);
            this.scrollablePanel.Controls.Add(this.vnaPortConfigSel);
            this.scrollablePanel.Controls.Add(this.vnaPortConfigLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(666, 463);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(666, 463);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(666, 488);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // vnaPortConfigLabel
            // 
            this.vnaPortConfigLabel.AutoSize = true;
            this.vnaPortConfigLabel.Location = new System.Drawing.Point(26, 27);
            this.vnaPortConfigLabel.Name = "vnaPortConfigLabel";
            this.vnaPortConfigLabel.Size = new System.Drawing.Size(84, 13);
            this.vnaPortConfigLabel.TabIndex = 0;
            this.vnaPortConfigLabel.Text = "VNA Port Config";
            // 
            // vnaPortConfigSel
            // 
            this.vnaPortConfigSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vnaPortConfigSel.FormattingEnabled = true;
            this.vnaPortConfigSel.Items.AddRange(new object[] {
            "Port 1",
            "Port 2"});
            this.vnaPortConfigSel.Location = new System.Drawing.Point(116, 24);
            this.vnaPortConfigSel.Name = "vnaPortConfigSel";
            this.vnaPortConfigSel.Size = new System.Drawing.Size(114, 21);
            this.vnaPortConfigSel.TabIndex = 1;
            // 
            // embedDemebedGroupBox
            // 
            this.embedDemebedGroupBox.Controls.Add(this.deembedRadioButton);
            this.embedDemebedGroupBox.Controls.Add(this.embedRadioButton);
            this.embedDemebedGroupBox.Location = new System.Drawing.Point(304, 10);
            this.embedDemebedGroupBox.Name = "embedDemebedGroupBox";
            this.embedDemebedGroupBox.Size = new System.Drawing.Size(200, 35);
            this.embedDemebedGroupBox.TabIndex = 2;
            this.embedDemebedGroupBox.TabStop = false;
            // 
            // deembedRadioButton
            // 
            this.deembedRadioButton.AutoSize = true;
            this.deembedRadioButton.Checked = true;
            this.deembedRadioButton.Location = new System.Drawing.Point(99, 13);
            this.deembedRadioButton.Name = "deembedRadioButton";
            this.deembedRadioButton.Size = new System.Drawing.Size(94, 17);
            this.deembedRadioButton.TabIndex = 2;
            this.deembedRadioButton.TabStop = true;
            this.deembedRadioButton.Text = "De-embedding";
            this.deembedRadioButton.UseVisualStyleBackColor = true;
            // 
            // embedRadioButton
            // 
            this.embedRadioButton.AutoSize = true;
            this.embedRadioButton.Location = new System.Drawing.Point(15, 12);
            this.embedRadioButton.Name = "embedRadioButton";
            this.embedRadioButton.Size = new System.Drawing.Size(78, 17);
            this.embedRadioButton.TabIndex = 1;
            this.embedRadioButton.Text = "Embedding";
            this.embedRadioButton.UseVisualStyleBackColor = true;
            // 
            // twoPortNetworkGroupBox
            // 
            this.twoPortNetworkGroupBox.Controls.Add(this.revertSParamCheckBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.s2PFileTB);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLossFrequencyLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLossFreqPE);
            this.twoPortNetworkGroupBox.Controls.Add(this.psToMMPictureBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.TDielectricLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCExamplePic);
            this.twoPortNetworkGroupBox.Controls.Add(this.TDielectricPE);
            this.twoPortNetworkGroupBox.Controls.Add(this.TDielectricComboBox);
            this.twoPortNetworkGroupBox.Controls.Add(this.RResistancePE);
            this.twoPortNetworkGroupBox.Controls.Add(this.RresistanceLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLossLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLengthLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.TImpedanceLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.loadS2PButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.RTypeSel);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLossPE);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLengthPE);
            this.twoPortNetworkGroupBox.Controls.Add(this.TImpedancePE);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCInductanceLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCCapacitanceLabel);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCInductancePE);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCCapacitancePE);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCTypeSel);
            this.twoPortNetworkGroupBox.Controls.Add(this.S2PFileRadioButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.RCircuitRadioButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.TLineRadioButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.LCCircuitRadioButton);
            this.twoPortNetworkGroupBox.Location = new System.Drawing.Point(26, 62);
            this.twoPortNetworkGroupBox.Name = "twoPortNetworkGroupBox";
            this.twoPortNetworkGroupBox.Size = new System.Drawing.Size(603, 205);
            this.twoPortNetworkGroupBox.TabIndex = 3;
            this.twoPortNetworkGroupBox.TabStop = false;
            this.twoPortNetworkGroupBox.Text = "Create 2 Port Network";
            // 
            // revertSParamCheckBox
            // 
            this.revertSParamCheckBox.AutoSize = true;
            this.revertSParamCheckBox.Location = new System.Drawing.Point(426, 171);
            this.revertSParamCheckBox.Name = "revertSParamCheckBox";
            this.revertSParamCheckBox.Size = new System.Drawing.Size(130, 17);
            this.revertSParamCheckBox.TabIndex = 18;
            this.revertSParamCheckBox.Text = "Swap port assignment";
            this.revertSParamCheckBox.UseVisualStyleBackColor = true;
            this.revertSParamCheckBox.Visible = false;
            // 
            // s2PFileTB
            // 
            this.s2PFileTB.Location = new System.Drawing.Point(221, 168);
            this.s2PFileTB.Name = "s2PFileTB";
            this.s2PFileTB.Size = new System.Drawing.Size(185, 20);
            this.s2PFileTB.TabIndex = 17;
            this.s2PFileTB.Visible = false;
            // 
            // TLossFrequencyLabel
            // 
            this.TLossFrequencyLabel.AutoSize = true;
            this.TLossFrequencyLabel.Location = new System.Drawing.Point(491, 93);
            this.TLossFrequencyLabel.Name = "TLossFrequencyLabel";
            this.TLossFrequencyLabel.Size = new System.Drawing.Size(101, 13);
            this.TLossFrequencyLabel.TabIndex = 0;
            this.TLossFrequencyLabel.Text = "@ Frequency (GHz)";
            this.TLossFrequencyLabel.Visible = false;
            // 
            // TLossFreqPE
            // 
            this.TLossFreqPE.DecimalPlaces = 4;
            this.TLossFreqPE.Location = new System.Drawing.Point(494, 109);
            this.TLossFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLossFreqPE.Name = "TLossFreqPE";
            this.TLossFreqPE.Size = new System.Drawing.Size(102, 20);
            this.TLossFreqPE.TabIndex = 13;
            this.TLossFreqPE.Visible = false;
            this.TLossFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(339, 89);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 38;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Visible = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // TDielectricLabel
            // 
            this.TDielectricLabel.AutoSize = true;
            this.TDielectricLabel.Location = new System.Drawing.Point(109, 137);
            this.TDielectricLabel.Name = "TDielectricLabel";
            this.TDielectricLabel.Size = new System.Drawing.Size(51, 13);
            this.TDielectricLabel.TabIndex = 25;
            this.TDielectricLabel.Text = "Dielectric";
            this.TDielectricLabel.Visible = false;
            // 
            // LCExamplePic
            // 
            this.LCExamplePic.Image = global::SolriFen.Properties.Resources.LC_Example;
            this.LCExamplePic.Location = new System.Drawing.Point(270, 54);
            this.LCExamplePic.Name = "LCExamplePic";
            this.LCExamplePic.Size = new System.Drawing.Size(228, 97);
            this.LCExamplePic.TabIndex = 22;
            this.LCExamplePic.TabStop = false;
            // 
            // TDielectricPE
            // 
            this.TDielectricPE.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.TDielectricPE.DecimalPlaces = 6;
            this.TDielectricPE.Location = new System.Drawing.Point(327, 133);
            this.TDielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TDielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.TDielectricPE.Name = "TDielectricPE";
            this.TDielectricPE.Size = new System.Drawing.Size(79, 20);
            this.TDielectricPE.TabIndex = 15;
            this.TDielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.TDielectricPE.Visible = false;
            this.TDielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TDielectricComboBox
            // 
            this.TDielectricComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TDielectricComboBox.FormattingEnabled = true;
            this.TDielectricComboBox.Items.AddRange(new object[] {
            "Air(1.000649)",
            "Polyethylene(2.26)",
            "Teflon(2.10)",
            "MicroporousTeflon(1.69)",
            "Other"});
            this.TDielectricComboBox.Location = new System.Drawing.Point(166, 133);
            this.TDielectricComboBox.Name = "TDielectricComboBox";
            this.TDielectricComboBox.Size = new System.Drawing.Size(155, 21);
            this.TDielectricComboBox.TabIndex = 14;
            this.TDielectricComboBox.Visible = false;
            this.TDielectricComboBox.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            this.TDielectricComboBox.SelectedIndexChanged += new System.EventHandler(this.TDielectricComboBox_SelectedIndexChanged);
            // 
            // RResistancePE
            // 
            this.RResistancePE.DecimalPlaces = 3;
            this.RResistancePE.Location = new System.Drawing.Point(271, 68);
            this.RResistancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.RResistancePE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.RResistancePE.Name = "RResistancePE";
            this.RResistancePE.Size = new System.Drawing.Size(100, 20);
            this.RResistancePE.TabIndex = 9;
            this.RResistancePE.Visible = false;
            this.RResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // RresistanceLabel
            // 
            this.RresistanceLabel.AutoSize = true;
            this.RresistanceLabel.Location = new System.Drawing.Point(268, 52);
            this.RresistanceLabel.Name = "RresistanceLabel";
            this.RresistanceLabel.Size = new System.Drawing.Size(91, 13);
            this.RresistanceLabel.TabIndex = 0;
            this.RresistanceLabel.Text = "Resistance (Ohm)";
            this.RresistanceLabel.Visible = false;
            // 
            // TLossLabel
            // 
            this.TLossLabel.AutoSize = true;
            this.TLossLabel.Location = new System.Drawing.Point(385, 93);
            this.TLossLabel.Name = "TLossLabel";
            this.TLossLabel.Size = new System.Drawing.Size(72, 13);
            this.TLossLabel.TabIndex = 0;
            this.TLossLabel.Text = "Loss (dB/mm)";
            this.TLossLabel.Visible = false;
            // 
            // TLengthLabel
            // 
            this.TLengthLabel.AutoSize = true;
            this.TLengthLabel.Location = new System.Drawing.Point(268, 92);
            this.TLengthLabel.Name = "TLengthLabel";
            this.TLengthLabel.Size = new System.Drawing.Size(65, 13);
            this.TLengthLabel.TabIndex = 0;
            this.TLengthLabel.Text = "Length (mm)";
            this.TLengthLabel.Visible = false;
            // 
            // TImpedanceLabel
            // 
            this.TImpedanceLabel.AutoSize = true;
            this.TImpedanceLabel.Location = new System.Drawing.Point(108, 93);
            this.TImpedanceLabel.Name = "TImpedanceLabel";
            this.TImpedanceLabel.Size = new System.Drawing.Size(91, 13);
            this.TImpedanceLabel.TabIndex = 0;
            this.TImpedanceLabel.Text = "Impedance (Ohm)";
            this.TImpedanceLabel.Visible = false;
            // 
            // loadS2PButton
            // 
            this.loadS2PButton.Location = new System.Drawing.Point(112, 166);
            this.loadS2PButton.Name = "loadS2PButton";
            this.loadS2PButton.Size = new System.Drawing.Size(100, 23);
            this.loadS2PButton.TabIndex = 16;
            this.loadS2PButton.Text = "Load S2P File";
            this.loadS2PButton.UseVisualStyleBackColor = true;
            this.loadS2PButton.Visible = false;
            this.loadS2PButton.Click += new System.EventHandler(this.loadS2PButton_Click);
            // 
            // RTypeSel
            // 
            this.RTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RTypeSel.FormattingEnabled = true;
            this.RTypeSel.Items.AddRange(new object[] {
            "R(S)",
            "R(P)"});
            this.RTypeSel.Location = new System.Drawing.Point(111, 67);
            this.RTypeSel.Name = "RTypeSel";
            this.RTypeSel.Size = new System.Drawing.Size(114, 21);
            this.RTypeSel.TabIndex = 8;
            this.RTypeSel.Visible = false;
            // 
            // TLossPE
            // 
            this.TLossPE.DecimalPlaces = 4;
            this.TLossPE.Location = new System.Drawing.Point(388, 108);
            this.TLossPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLossPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.TLossPE.Name = "TLossPE";
            this.TLossPE.Size = new System.Drawing.Size(100, 20);
            this.TLossPE.TabIndex = 12;
            this.TLossPE.Visible = false;
            this.TLossPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TLengthPE
            // 
            this.TLengthPE.DecimalPlaces = 4;
            this.TLengthPE.Location = new System.Drawing.Point(271, 108);
            this.TLengthPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TLengthPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.TLengthPE.Name = "TLengthPE";
            this.TLengthPE.Size = new System.Drawing.Size(100, 20);
            this.TLengthPE.TabIndex = 11;
            this.TLengthPE.Visible = false;
            this.TLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // TImpedancePE
            // 
            this.TImpedancePE.DecimalPlaces = 3;
            this.TImpedancePE.Location = new System.Drawing.Point(111, 108);
            this.TImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.TImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.TImpedancePE.Name = "TImpedancePE";
            this.TImpedancePE.Size = new System.Drawing.Size(100, 20);
            this.TImpedancePE.TabIndex = 10;
            this.TImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.TImpedancePE.Visible = false;
            this.TImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LCInductanceLabel
            // 
            this.LCInductanceLabel.AutoSize = true;
            this.LCInductanceLabel.Location = new System.Drawing.Point(375, 12);
            this.LCInductanceLabel.Name = "LCInductanceLabel";
            this.LCInductanceLabel.Size = new System.Drawing.Size(84, 13);
            this.LCInductanceLabel.TabIndex = 8;
            this.LCInductanceLabel.Text = "Inductance (nH)";
            // 
            // LCCapacitanceLabel
            // 
            this.LCCapacitanceLabel.AutoSize = true;
            this.LCCapacitanceLabel.Location = new System.Drawing.Point(271, 12);
            this.LCCapacitanceLabel.Name = "LCCapacitanceLabel";
            this.LCCapacitanceLabel.Size = new System.Drawing.Size(88, 13);
            this.LCCapacitanceLabel.TabIndex = 7;
            this.LCCapacitanceLabel.Text = "Capacitance (pF)";
            // 
            // LCInductancePE
            // 
            this.LCInductancePE.DecimalPlaces = 4;
            this.LCInductancePE.Location = new System.Drawing.Point(377, 28);
            this.LCInductancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.LCInductancePE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.LCInductancePE.Name = "LCInductancePE";
            this.LCInductancePE.Size = new System.Drawing.Size(100, 20);
            this.LCInductancePE.TabIndex = 7;
            this.LCInductancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LCCapacitancePE
            // 
            this.LCCapacitancePE.DecimalPlaces = 4;
            this.LCCapacitancePE.Location = new System.Drawing.Point(271, 28);
            this.LCCapacitancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.LCCapacitancePE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.LCCapacitancePE.Name = "LCCapacitancePE";
            this.LCCapacitancePE.Size = new System.Drawing.Size(100, 20);
            this.LCCapacitancePE.TabIndex = 6;
            this.LCCapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LCTypeSel
            // 
            this.LCTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LCTypeSel.FormattingEnabled = true;
            this.LCTypeSel.Items.AddRange(new object[] {
            "L(S)-C(P)",
            "L(P)-C(S)",
            "C(S)-L(P)",
            "C(P)-L(S)"});
            this.LCTypeSel.Location = new System.Drawing.Point(111, 28);
            this.LCTypeSel.Name = "LCTypeSel";
            this.LCTypeSel.Size = new System.Drawing.Size(114, 21);
            this.LCTypeSel.TabIndex = 5;
            // 
            // S2PFileRadioButton
            // 
            this.S2PFileRadioButton.AutoSize = true;
            this.S2PFileRadioButton.Location = new System.Drawing.Point(22, 169);
            this.S2PFileRadioButton.Name = "S2PFileRadioButton";
            this.S2PFileRadioButton.Size = new System.Drawing.Size(64, 17);
            this.S2PFileRadioButton.TabIndex = 4;
            this.S2PFileRadioButton.Text = "S2P File";
            this.S2PFileRadioButton.UseVisualStyleBackColor = true;
            this.S2PFileRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // RCircuitRadioButton
            // 
            this.RCircuitRadioButton.AutoSize = true;
            this.RCircuitRadioButton.Location = new System.Drawing.Point(21, 68);
            this.RCircuitRadioButton.Name = "RCircuitRadioButton";
            this.RCircuitRadioButton.Size = new System.Drawing.Size(65, 17);
            this.RCircuitRadioButton.TabIndex = 2;
            this.RCircuitRadioButton.Text = "R Circuit";
            this.RCircuitRadioButton.UseVisualStyleBackColor = true;
            this.RCircuitRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // TLineRadioButton
            // 
            this.TLineRadioButton.AutoSize = true;
            this.TLineRadioButton.Location = new System.Drawing.Point(21, 108);
            this.TLineRadioButton.Name = "TLineRadioButton";
            this.TLineRadioButton.Size = new System.Drawing.Size(55, 17);
            this.TLineRadioButton.TabIndex = 3;
            this.TLineRadioButton.Text = "T-Line";
            this.TLineRadioButton.UseVisualStyleBackColor = true;
            this.TLineRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // LCCircuitRadioButton
            // 
            this.LCCircuitRadioButton.AutoSize = true;
            this.LCCircuitRadioButton.Checked = true;
            this.LCCircuitRadioButton.Location = new System.Drawing.Point(21, 29);
            this.LCCircuitRadioButton.Name = "LCCircuitRadioButton";
            this.LCCircuitRadioButton.Size = new System.Drawing.Size(70, 17);
            this.LCCircuitRadioButton.TabIndex = 1;
            this.LCCircuitRadioButton.TabStop = true;
            this.LCCircuitRadioButton.Text = "LC Circuit";
            this.LCCircuitRadioButton.UseVisualStyleBackColor = true;
            this.LCCircuitRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // applyNetworkButton
            // 
            this.applyNetworkButton.Location = new System.Drawing.Point(503, 273);
            this.applyNetworkButton.Name = "applyNetworkButton";
            this.applyNetworkButton.Size = new System.Drawing.Size(126, 23);
            this.applyNetworkButton.TabIndex = 4;
            this.applyNetworkButton.Text = "Add/Change Network";
            this.applyNetworkButton.UseVisualStyleBackColor = true;
            this.applyNetworkButton.Click += new System.EventHandler(this.applyNetworkButton_Click);
            // 
            // embedDeembedTabelListView
            // 
            this.embedDeembedTabelListView.BackColor = System.Drawing.SystemColors.ControlLight;
            listViewGroup1.Header = "DUT -> Port 1 Ntwks";
            listViewGroup1.Name = "port1Ntwks";
            listViewGroup2.Header = "DUT -> Port 2 Ntwks";
            listViewGroup2.Name = "port2Ntwks";
            this.embedDeembedTabelListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.embedDeembedTabelListView.Location = new System.Drawing.Point(57, 19);
            this.embedDeembedTabelListView.MultiSelect = false;
            this.embedDeembedTabelListView.Name = "embedDeembedTabelListView";
            this.embedDeembedTabelListView.Size = new System.Drawing.Size(441, 98);
            this.embedDeembedTabelListView.TabIndex = 4;
            this.embedDeembedTabelListView.UseCompatibleStateImageBehavior = false;
            this.embedDeembedTabelListView.View = System.Windows.Forms.View.SmallIcon;
            this.embedDeembedTabelListView.SelectedIndexChanged += new System.EventHandler(this.embedDeembedTabelListView_SelectedIndexChanged);
            this.embedDeembedTabelListView.Click += new System.EventHandler(this.embedDeembedTabelListView_Click);
            // 
            // deleteNetworkButton
            // 
            this.deleteNetworkButton.Location = new System.Drawing.Point(504, 66);
            this.deleteNetworkButton.Name = "deleteNetworkButton";
            this.deleteNetworkButton.Size = new System.Drawing.Size(92, 23);
            this.deleteNetworkButton.TabIndex = 2;
            this.deleteNetworkButton.Text = "Delete Network";
            this.deleteNetworkButton.UseVisualStyleBackColor = true;
            this.deleteNetworkButton.Click += new System.EventHandler(this.deleteNetworkButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(504, 95);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(92, 23);
            this.clearAllButton.TabIndex = 3;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // ModifyNetworkButton
            // 
            this.ModifyNetworkButton.Location = new System.Drawing.Point(504, 37);
            this.ModifyNetworkButton.Name = "ModifyNetworkButton";
            this.ModifyNetworkButton.Size = new System.Drawing.Size(93, 23);
            this.ModifyNetworkButton.TabIndex = 1;
            this.ModifyNetworkButton.Text = "Modify Network";
            this.ModifyNetworkButton.UseVisualStyleBackColor = true;
            this.ModifyNetworkButton.Click += new System.EventHandler(this.ModifyNetworkButton_Click);
            // 
            // printTableButton
            // 
            this.printTableButton.Location = new System.Drawing.Point(32, 438);
            this.printTableButton.Name = "printTableButton";
            this.printTableButton.Size = new System.Drawing.Size(96, 23);
            this.printTableButton.TabIndex = 6;
            this.printTableButton.Text = "Print Table";
            this.printTableButton.UseVisualStyleBackColor = true;
            this.printTableButton.Click += new System.EventHandler(this.printTableButton_Click);
            // 
            // embedDemebedTabelGroupBox
            // 
            this.embedDemebedTabelGroupBox.Controls.Add(this.pictureBox1);
            this.embedDemebedTabelGroupBox.Controls.Add(this.embedDeembedTabelListView);
            this.embedDemebedTabelGroupBox.Controls.Add(this.ModifyNetworkButton);
            this.embedDemebedTabelGroupBox.Controls.Add(this.deleteNetworkButton);
            this.embedDemebedTabelGroupBox.Controls.Add(this.clearAllButton);
            this.embedDemebedTabelGroupBox.Location = new System.Drawing.Point(26, 302);
            this.embedDemebedTabelGroupBox.Name = "embedDemebedTabelGroupBox";
            this.embedDemebedTabelGroupBox.Size = new System.Drawing.Size(603, 126);
            this.embedDemebedTabelGroupBox.TabIndex = 5;
            this.embedDemebedTabelGroupBox.TabStop = false;
            this.embedDemebedTabelGroupBox.Text = "Embedding/De-embedding Table";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Menu;
            this.pictureBox1.Image = global::SolriFen.Properties.Resources.embedNetwork;
            this.pictureBox1.Location = new System.Drawing.Point(6, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 98);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(463, 438);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 7;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(544, 438);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // Embed2PortNetworkDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(666, 488);
            this.Name = "Embed2PortNetworkDlg";
            this.Text = "Edit Embedding/De-embedding (2 Port DUT)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.embedDemebedGroupBox.ResumeLayout(false);
            this.embedDemebedGroupBox.PerformLayout();
            this.twoPortNetworkGroupBox.ResumeLayout(false);
            this.twoPortNetworkGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLossFreqPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCExamplePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TDielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RResistancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLossPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TLengthPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TImpedancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCInductancePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCCapacitancePE)).EndInit();
            this.embedDemebedTabelGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
