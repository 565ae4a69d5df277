/*
 * Lets the user define the offset shorts for one port: a 10-row grid where only the first 3 to 10
 * rows are visible, each row holding a cal kit choice, a Standard Info button, an offset length, a
 * loss and a reference frequency. UpdateControl loads a port from the calibrator:
 * CreateConnectorInfo builds one working entry per short from the port's ShortsDefinition,
 * UpdateConnectorInfo fills the kit combo cells and row states, and the length, loss and frequency
 * cells are then filled in display units. Later edits reach the working entries through
 * CellFormatting, the kit combo's selection handler and the Standard Info dialogs.
 * UpdateMTVariables copies the working entries, check boxes and match data back into the port
 * object. Display values are in mm, dB/mm and GHz, while stored values are length / 1000, loss *
 * 1000 and frequency * 1e9.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    /// <summary>
    /// The UserControl used to define the multiple offset shorts of a port.
    /// </summary>
    public partial class MSSSSetupUserControl : UserControl
    {
        /// <summary>
        /// Utility class containing constant strings for grid column names.
        /// </summary>
        public static class MSSSDataGridHelper
        {
            /// <summary>
            /// These strings are used as keys in Cells[...] lookups, so each one must equal the
            /// Name the designer gives the matching grid column, or the lookups fail.
            /// </summary>
            public static readonly string ShortNumCol = "ShortNumCol";
            public static readonly string OffsetLengthCol = "OffsetLengthCol";
            public static readonly string CalKitCol = "CalKitCol";
            public static readonly string StandardInfoCol = "StandardInfoCol";
            public static readonly string LossInDBCol = "LossInDBCol";
            public static readonly string RefFrequencyCol = "RefFrequencyCol";

            /// <summary>
            /// ParseValue rounds parsed input to these places: 9 for reference frequency, 6 for
            /// loss and 4 for offset length, so a typed length of 12.345678 mm is shown as 12.3457.
            /// </summary>
            public static readonly int FREQCOL_MAXDECIMALPLACES = 9;
            public static readonly int LOSSCOL_MAXDECIMALPLACES = 6;
            public static readonly int TEXTBOXCOL_MAXDECIMALPLACES = 4;
        }

        /// <summary>
        /// The MTrCalibrator.
        /// </summary>
        internal IRFCalibrator MTCalibrator;

        /// <summary>
        /// The grid always holds this many rows; a smaller number of shorts only hides the extra
        /// rows, so grid row i, connectorInfo[i] and ShortsDefinition[i] always describe the same
        /// short.
        /// </summary>
        private readonly int maxRowCount = 10;

        /// <summary>
        /// Port this control is associated with.
        /// </summary>
        private MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.PORT_ONE;

        /// <summary>
        /// Working copy of each short's kit id, connector sex, kit combo position and user-entered
        /// values, indexed like the grid rows; it is built by CreateConnectorInfo and only reaches
        /// the port object in UpdateMTVariables.
        /// </summary>
        private List<IMSSSTConnectorInfo> connectorInfo;

        /// <summary>
        /// The Connector
        /// </summary>
        private ConnectorList Connector = null;
        /// <summary>
        /// The port object taken from MTCalibrator.MSSSTParams for the current port in
        /// UpdateControl; most methods read ShortsDefinition from it, so they need UpdateControl to
        /// have run first.
        /// </summary>
        private IMSSSTCalPort mssstPort = null;
        /// <summary>
        /// Clone of the port's match info made in UpdateControl; the Match Info dialog edits only
        /// this clone, and UpdateMTVariables copies its delta and match back into the port.
        /// </summary>
        private IMSSSTMatchModel localMatchInfo = null;

        /// <summary>
        /// The number of rows currently visible; NumberOfShortsForMSSSCalChanged treats it as the
        /// old count when deciding which rows to show or hide, and the validation methods reset it
        /// from the combo box.
        /// </summary>
        private int currentNumberOfShorts = 3;

        /// <summary>
        /// The dialog collections for this control.
        /// </summary>
        private static Dictionary<string, IDialog> dialogCollections;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MSSSSetupUserControl()
        {
            // The designer code has to run first so that the grid, its columns and the combo box
            // exist before the handler is attached and the rows are created.
            InitializeComponent();
            // Attached here rather than in the designer code, so every data error in the grid goes
            // to the handler below.
            ShortsDefGridView.DataError += ShortsDefGridView_DataError;
            InitializeGridView();
        }

        /// <summary>
        /// Method to handle on data error for the grid
        /// </summary>
        private void ShortsDefGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The error is cancelled and only written to the event log; the user sees no message
            // for it.
            e.Cancel = true;
            ELWrapper.WriteErrorToEventLog("DataError occured in MSSSSetupUserControl for dataGridView.");
        }

        /// <summary>
        /// Helper method to initialize the grid
        /// </summary>
        private void InitializeGridView()
        {
            // Any failure while building the rows is logged and swallowed, so the constructor
            // still completes.
            try
            {
                // Selecting "3" raises SelectedIndexChanged while the grid still has no rows, so
                // NumberOfShortsForMSSSCalChanged skips its work; the loop below sets the row
                // visibility itself.
                NumberOfShortsComboBox.SelectedItem = "3";
                ShortsDefGridView.AllowUserToAddRows = false;
                // All ten rows are created at once; showing or hiding rows later never adds or
                // removes any.
                ShortsDefGridView.RowCount = maxRowCount;

                // Kept in step with the "3" selected above so the next count change is measured
                // from three visible rows.
                currentNumberOfShorts = 3;
                for (int i = 0; i < ShortsDefGridView.Rows.Count; ++i)
                {
                    DataGridViewRow row = ShortsDefGridView.Rows[i];
                    if (i < currentNumberOfShorts)
                    {
                        row.Visible = true;
                    }
                    else
                    {
                        row.Visible = false;
                    }
                    // Short numbers are one-based: row 0 shows "1" and row 9 shows "10".
                    int tShortNum = i + 1;
                    row.Cells[MSSSDataGridHelper.ShortNumCol].Value = tShortNum.ToString();
                    // Starting label only; UpdateShortSelectionForNonWaveguide and
                    // UpdateShortSelectionForWaveguide later replace it with the row's real short
                    // selection or "N/A".
                    row.Cells[MSSSDataGridHelper.StandardInfoCol].Value = "Standard Info, S1";
                    row.Selected = false;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught in InitializeGridView of mSSSetupUserControl", ex);
            }
        }

        /// <summary>
        /// Set the port information
        /// </summary>
        /// <param name="p">Port number to set as </param>
        public void SetPort(MTEnum.PortNumberEnum p)
        {
            // The port must be stored before UpdateTitle, which reads the field to build the
            // title.
            port = p;
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            // The group box shows a one-based number, so an enum value of 0 gives "Short
            // Definition Port 1".
            int portNumber = (int)port + 1;
            string title = "Short Definition Port " + portNumber.ToString(CultureInfo.InvariantCulture);
            ShortDefGroupBox.Text = title;
        }

        /// <summary>
        /// Method to get the datagridview
        /// </summary>
        public DataGridView GetGridView()
        {
            // Returns the live grid, so changes the caller makes show up in this control.
            return ShortsDefGridView;
        }

        public string GetNumberOfShortsForMSSS()
        {
            // Returns the selected item's text, such as "5"; if nothing is selected, SelectedItem
            // is null and ToString throws.
            return NumberOfShortsComboBox.SelectedItem.ToString();
        }

        private void ShortsDefGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // RefreshEdit reloads the current cell's editing control from the cell's stored value
            // before the click is handled.
            if (ShortsDefGridView != null)
            {
                ShortsDefGridView.RefreshEdit();
            }
            DataGridView dgv = (DataGridView)sender;

            // Acts only on button cells in the Standard Info column of a real row; a header click
            // has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0 && dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn &&
                ShortsDefGridView.Columns[e.ColumnIndex].Name == MSSSDataGridHelper.StandardInfoCol)
            {
                // Non-waveguide rows with a user-defined connector show "N/A" on the button and
                // open no dialog.
                if (LineType != MTEnum.LineType.WAVEGUIDE)
                {
                    if (connectorInfo[e.RowIndex].ConnectorID != CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST)
                    {
                        MTEnum.ConnectorSex sex = connectorInfo[e.RowIndex].ConnectorSex;
                        CalKitConst.SSSTConnectorId connectorId = connectorInfo[e.RowIndex].ConnectorID;

                        string index = "";
                        DialogResult result;

                        // Check if this is user define kit and if it's from waveguide connector list
                        // or from the coaxial connector list
                        if (connectorInfo[e.RowIndex].KitSelectedIndex >= Connector.UserDefineStartIndex())
                        {
                            // It's part of user define kit.
                            index = "UserDefinemSSSDialog";
                            ((UserDefinemSSSDlg)dialogCollections[index]).ConnectorId = connectorId;
                            ((UserDefinemSSSDlg)dialogCollections[index]).Sex = sex;
                            ((UserDefinemSSSDlg)dialogCollections[index]).LineType = LineType;
                            ((UserDefinemSSSDlg)dialogCollections[index]).CalMethod = MTCalibrator.CalMethod;
                            ((UserDefinemSSSDlg)dialogCollections[index]).ShortType = mssstPort.ShortsDefinition[(uint)e.RowIndex].ShortSelection;
                            // The short type the dialog holds is written back to the port whatever
                            // the dialog result is.
                            result = ((UserDefinemSSSDlg)dialogCollections[index]).ShowDialog();

                            // Need to update the port shorts info.
                            mssstPort.ShortsDefinition[(uint)e.RowIndex].ShortSelection = ((UserDefinemSSSDlg)dialogCollections[index]).ShortType;
                        }
                        else if (MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(connectorId)].IsLstCalKit)
                        {
                            // Kits flagged IsLstCalKit use this dialog, which is given only the
                            // connector id and sex; this branch reads no short selection back from
                            // it.
                            index = "StandardInfoLstOffsetShortDlg";
                            ((StandardInfoLstOffsetShortDlg)dialogCollections[index]).SSSTConnectorId = connectorId;
                            ((StandardInfoLstOffsetShortDlg)dialogCollections[index]).Sex = sex;
                            result = ((StandardInfoLstOffsetShortDlg)dialogCollections[index]).ShowDialog();
                        }
                        else
                        {
                            // Any other coaxial or microstrip kit uses this dialog, whose chosen
                            // short type is written back to the port after it closes.
                            index = "StndrdInfomSSSDialog";
                            ((StandardInfoMultipleTripleOffsetShortDlg)dialogCollections[index]).ConnectorId = connectorId;
                            ((StandardInfoMultipleTripleOffsetShortDlg)dialogCollections[index]).Sex = sex;
                            ((StandardInfoMultipleTripleOffsetShortDlg)dialogCollections[index]).LineType = LineType;
                            ((StandardInfoMultipleTripleOffsetShortDlg)dialogCollections[index]).ShortType = mssstPort.ShortsDefinition[(uint)e.RowIndex].ShortSelection;
                            ((StandardInfoMultipleTripleOffsetShortDlg)dialogCollections[index]).ShowDialog();

                            //Update short selection port shorts info
                            mssstPort.ShortsDefinition[(uint)e.RowIndex].ShortSelection = ((StandardInfoMultipleTripleOffsetShortDlg)dialogCollections[index]).ShortType;
                        }

                        // Redraws the row for the connector, including a changed short selection:
                        // button label, which cells are read-only, and the length, loss and
                        // frequency values.
                        UpdateShortSelectionForNonWaveguide(e.RowIndex, connectorId);
                    }
                }
                else
                {
                    // For waveguide, only rows using a kit open a dialog; user-defined waveguide
                    // rows show "N/A".
                    if (connectorInfo[e.RowIndex].WaveguideKitID != CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                    {
                        CalKitConst.SSSTWaveGuideKitId kitID = connectorInfo[e.RowIndex].WaveguideKitID;

                        string index = "UserDefineWaveguideMSSSDlg";
                        ((UserDefineWaveguideMSSSDlg)dialogCollections[index]).SSSTWaveguideId = kitID;
                        ((UserDefineWaveguideMSSSDlg)dialogCollections[index]).LineType = LineType;
                        ((UserDefineWaveguideMSSSDlg)dialogCollections[index]).CalMethod = CalMethod;
                        ((UserDefineWaveguideMSSSDlg)dialogCollections[index]).ShortType = mssstPort.ShortsDefinition[(uint)e.RowIndex].ShortSelection;
                        // As in the non-waveguide branch, the short type is written back whatever
                        // the dialog result is.
                        DialogResult result = ((UserDefineWaveguideMSSSDlg)dialogCollections[index]).ShowDialog();

                        // Need to update the port shorts info.
                        mssstPort.ShortsDefinition[(uint)e.RowIndex].ShortSelection = ((UserDefineWaveguideMSSSDlg)dialogCollections[index]).ShortType;

                        // Redraws the row so its label and values follow the new short selection.
                        UpdateShortSelectionForWaveguide(e.RowIndex, kitID);
                    }
                }
            }
        }

        private void ShortsDefGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cast to a button cell; for any other cell type this is null and nothing happens.
            DataGridViewButtonCell btnCell = ShortsDefGridView.CurrentCell as DataGridViewButtonCell;
            if (btnCell != null && btnCell.ReadOnly == false)
            {
                // For an editable button cell, the editing value is reloaded and the cell marked
                // dirty so the grid treats the click as a pending change.
                ShortsDefGridView.RefreshEdit();
                ShortsDefGridView.NotifyCurrentCellDirty(true);
            }
        }

        public void ChangeNumberOfLines(string numberOfLines)
        {
            // Changing the selection raises SelectedIndexChanged, which shows or hides rows; the
            // string has to match one of the items "3" to "10".
            NumberOfShortsComboBox.SelectedItem = numberOfLines;
        }

        private void NumberOfShortsForMSSSCalChanged(object sender, EventArgs e)
        {
            // The selected text is one of "3" to "10", so int.Parse gets a plain integer.
            int numberOfShorts = int.Parse(GetNumberOfShortsForMSSS());

            // With no rows there is nothing to show or hide, and currentNumberOfShorts is left as
            // it is.
            if (ShortsDefGridView.RowCount > 0)
            {
                if (numberOfShorts > currentNumberOfShorts)
                {
                    // Example: going from 3 to 5 shorts makes rows 3 and 4 visible.
                    for (int i = 0; i < numberOfShorts - currentNumberOfShorts; ++i)
                    {
                        ShortsDefGridView.Rows[currentNumberOfShorts + i].Visible = true;
                    }
                }
                else if (numberOfShorts < currentNumberOfShorts)
                {
                    // Rows are hidden from the end down: going from 5 to 3 hides row 4, then row
                    // 3.
                    for (int i = 0; i < currentNumberOfShorts - numberOfShorts; ++i)
                    {
                        ShortsDefGridView.Rows[currentNumberOfShorts - i - 1].Visible = false;
                    }
                }

                // The new count becomes the base for the next change.
                currentNumberOfShorts = numberOfShorts;
            }
        }

        internal void UpdateConnectorInfo()
        {
            try
            {
                // Runs before the loop; the Encode calls and the ConnectorType items used below
                // read the ConnectorList afterwards.
                Connector.GetCorrectConnectorType();

                // Every row is updated, including hidden ones, so rows keep valid values when the
                // count of shorts is raised later.
                for (int i = 0; i < ShortsDefGridView.Rows.Count; ++i)
                {
                    IMSSSTShortConfig shortInfo = mssstPort.ShortsDefinition[(uint)i];

                    string index = string.Empty;
                    // For waveguide only the combo text is derived from the kit id; no combo
                    // position is stored for these rows.
                    if (LineType == MTEnum.LineType.WAVEGUIDE)
                    {
                        index = Connector.EncodeWaveguideMSSS(shortInfo.WaveGuideKitId);
                    }
                    else if (LineType == MTEnum.LineType.MICROSTRIP)
                    {
                        int selIndex = 0;
                        // The Encode call returns the combo text and passes back the kit's
                        // position through selIndex; the Standard Info handler compares that
                        // position with UserDefineStartIndex to pick the user-defined dialog.
                        index = Connector.EncodeMicrostripMSSS(shortInfo.Connector.ConnectorType, ref selIndex);
                        connectorInfo[i].KitSelectedIndex = selIndex;
                    }
                    else
                    {
                        int selIndex = 0;
                        // Coaxial and other line types encode from both connector type and sex, so
                        // male and female versions of a kit can map to different combo entries.
                        index = Connector.EncodeCoaxMSSS(shortInfo.Connector.ConnectorType, shortInfo.Connector.ConnectorSex,
                            ref selIndex);
                        connectorInfo[i].KitSelectedIndex = selIndex;
                    }

                    // The cast works because CalKitCol is a DataGridViewComboBoxColumn.
                    DataGridViewComboBoxCell calKitCombo =
                        (DataGridViewComboBoxCell)ShortsDefGridView.Rows[i].Cells[MSSSDataGridHelper.CalKitCol];
                    List<string> savedKits = Connector.ConnectorType.ToList();
                    object origValue = calKitCombo.Value;
                    // The item list is replaced for each row from the ConnectorList's current
                    // ConnectorType entries.
                    calKitCombo.Items.Clear();
                    calKitCombo.Items.AddRange(Connector.ConnectorType);
                    // If the old value is missing from the new items, the first item is set first,
                    // so the cell is not left with a value outside its list, which could raise the
                    // grid's DataError.
                    if (origValue == null || !savedKits.Contains(origValue.ToString()))
                        calKitCombo.Value = savedKits[0];
                    // The value derived from the port's stored kit is what the row finally shows.
                    calKitCombo.Value = index;

                    // Sets the row's read-only states, button label and values for the kit now in
                    // connectorInfo.
                    UpdateCalKitSelection(i);
                }
            }
            catch (Exception ex)
            {
                // A failure on any row stops the loop and is only logged, so later rows keep their
                // old state.
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateConnectorInfo of MSSSSetupUserControl.", ex);
            }
        }

        private void CreateConnectorInfo()
        {
            // The old list is dropped so every call rebuilds the entries from the port's stored
            // shorts.
            if (connectorInfo != null)
            {
                connectorInfo.Clear();
                connectorInfo = null;
            }

            // The loop runs MTConstants.MaxNumMSSSTShorts times and indexes grid rows by the same
            // counter, so that constant cannot exceed the grid's row count without Rows[...]
            // throwing.
            connectorInfo = new List<IMSSSTConnectorInfo>(10);
            for (uint i = 0; i < MTConstants.MaxNumMSSSTShorts; i++)
            {
                IMSSSTShortConfig shortInfo = mssstPort.ShortsDefinition[i];

                // Waveguide entries are built from the waveguide kit id; all other line types from
                // the short's Connector object.
                if (MTCalibrator.LineType == MTEnum.LineType.WAVEGUIDE)
                {
                    connectorInfo.Add(new MSSSTConnectorInfo(shortInfo.WaveGuideKitId, shortInfo.OtherOffsetLength,
                        shortInfo.LineLoss, shortInfo.RefFrequency));
                }
                else
                {
                    connectorInfo.Add(new MSSSTConnectorInfo(shortInfo.Connector, shortInfo.OtherOffsetLength,
                        shortInfo.LineLoss, shortInfo.RefFrequency));
                }

                // Each entry keeps a reference to the kit combo cell of its own row.
                connectorInfo[(int)i].KitSelComboBox =
                    (DataGridViewComboBoxCell)ShortsDefGridView.Rows[(int)i].Cells[MSSSDataGridHelper.CalKitCol];
            }
        }

        internal void UpdateControl(IRFCalibrator rfCal, bool isInitialization, MTEnum.PortNumberEnum p, ConnectorList cList)
        {
            // The ConnectorList is replaced on every call, but the calibrator only when
            // isInitialization is true, so later calls reuse the first one.
            Connector = cList;
            if (isInitialization)
            {
                MTCalibrator = rfCal;
            }

            // The port has to be set before it is used to index PortConnectors on the next line.
            SetPort(p);
            // Setting shorts for this port
            mssstPort = MTCalibrator.MSSSTParams.PortConnectors[(int)port];
            // The clone lets the Match Info dialog change match data without touching the port
            // until UpdateMTVariables.
            mssstPort.MatchInfo.CreateMemberwiseClone(out localMatchInfo);

            // Must run before UpdateConnectorInfo, which indexes connectorInfo for every row.
            CreateConnectorInfo();

            UpdateConnectorInfo();

            // Selects the port's stored count in the combo box, which shows or hides rows; counts
            // above 10 are shown as 10.
            UpdateNumberOfShorts(mssstPort.NumberOfShorts);

            // Setting Checked raises UseMatchCheckBox_CheckedChanged only when the value changes,
            // so the button's visibility is also set directly below.
            UseMatchCheckBox.Checked = mssstPort.UseMatch;
            optLenSuperWeightChkBox.Checked = mssstPort.UseOptimalLength;
            if (mssstPort.UseMatch)
            {
                MatchInfoBtn.Visible = true;
            }
            else
            {
                MatchInfoBtn.Visible = false;
            }

            // The UI can only support 10 shorts case.
            for (MTEnum.ShortNum i = MTEnum.ShortNum.S1; i < (MTEnum.ShortNum)ShortsDefGridView.RowCount; ++i)
            {
                // Fills every row in display units from the stored or kit values; example: a
                // stored length of 0.005 becomes 5 mm, and a stored loss of 2 becomes 0.002 dB/mm.
                UpdateLineLength(GetLineLength(i), i);
                UpdateLineLoss(GetLineLoss(i), i);
                UpdateLineRefFrequency(GetRefFreq(i), i);
            }
        }

        private bool IsUserDefineNonWaveguideKit(CalKitConst.SSSTConnectorId kitID)
        {
            // Returns true only when kitID is none of USER_DEFINE_NON_WAVEGUIDE_SSST, BLANK and
            // MICROSTRIP_USERDEFINE, so true means the row uses a kit from the kit file.
            if (kitID != CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST &&
                kitID != CalKitConst.SSSTConnectorId.BLANK &&
                kitID != CalKitConst.SSSTConnectorId.MICROSTRIP_USERDEFINE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Additional logic here to determine whether to use S1P data from the cal kit file for this 
        /// specific short definition
        /// </summary>
        private bool IsUserDefineWithS1PSelection(int rowIndex)
        {
            // True only for rows using a kit whose model entry for the row's selected short has
            // UseS1PData set; such rows take the user's offset length, while loss and reference
            // frequency are reported as 0.
            bool useS1P = false;

            if(IsUserDefineNonWaveguideKit(connectorInfo[rowIndex].ConnectorID))
            {
                if (GetKitModel(connectorInfo[rowIndex]).ShortsModel[mssstPort.ShortsDefinition[(uint)rowIndex].ShortSelection].UseS1PData)
                {
                    useS1P = true;
                }
            }

            return useS1P;
        }

        private void LineDefGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting can fire before UpdateControl has set the calibrator, and LineType reads
            // through it, so nothing is parsed until then.
            if (ShortsDefGridView != null && MTCalibrator != null)
            {
                // CellFormatting fires whenever a cell is drawn, so the parsed number is pushed
                // into connectorInfo again on each repaint, keeping it in step with what the cell
                // shows.
                decimal number = 0;
                if (ShortsDefGridView.Columns[e.ColumnIndex].Name == MSSSDataGridHelper.OffsetLengthCol)
                {
                    // Offset length is entered in mm and stored in meters: 12.5 mm becomes 0.0125.
                    number = ParseValue(e, MSSSDataGridHelper.TEXTBOXCOL_MAXDECIMALPLACES, "offset length");
                    if (LineType != MTEnum.LineType.WAVEGUIDE)
                    {
                        // Only user-defined connectors and S1P kit rows take the typed length;
                        // other kit rows keep the length from the kit file.
                        if (connectorInfo[e.RowIndex].ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST ||
                            IsUserDefineWithS1PSelection(e.RowIndex))
                        {
                            connectorInfo[e.RowIndex].OffsetLength = ConvertOffsetLengthToMTVariables(number);
                        }
                    }
                    else
                    {
                        // Waveguide rows take the typed length only for the user-defined waveguide
                        // kit.
                        if (connectorInfo[e.RowIndex].WaveguideKitID == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                        {
                            connectorInfo[e.RowIndex].OffsetLength = ConvertOffsetLengthToMTVariables(number);
                        }
                    }
                }
                else if (ShortsDefGridView.Columns[e.ColumnIndex].Name == MSSSDataGridHelper.LossInDBCol)
                {
                    // Loss is entered in dB/mm and stored multiplied by 1000: 0.002 becomes 2.
                    // Unlike length, it is stored for every row kind.
                    number = ParseValue(e, MSSSDataGridHelper.LOSSCOL_MAXDECIMALPLACES, "loss");
                    connectorInfo[e.RowIndex].LineLoss = ConvertLineLossToMTVariable(number);
                }
                else if (ShortsDefGridView.Columns[e.ColumnIndex].Name == MSSSDataGridHelper.RefFrequencyCol)
                {
                    // Reference frequency is entered in GHz and stored in Hz: 1.5 becomes 1.5e9.
                    number = ParseValue(e, MSSSDataGridHelper.FREQCOL_MAXDECIMALPLACES, "Ref. Frequency");
                    connectorInfo[e.RowIndex].RefFrequency = ConvertRefFrequencyToMTVariables(number);
                }
            }
        }

        /// <summary>
        /// Reads the cell's own value rather than e.Value, rounds it and sets e.Value so the cell
        /// displays the rounded number.
        /// </summary>
        private decimal ParseValue(DataGridViewCellFormattingEventArgs e, int decimalPlaces, string type)
        {
            decimal number = 0;
            try
            {
                decimal temp;

                // decimal.TryParse uses the current culture; a null cell value makes ToString
                // throw, which lands in the catch below and returns 0.
                if (decimal.TryParse(ShortsDefGridView[e.ColumnIndex, e.RowIndex].Value.ToString(), out temp))
                {
                    // Math.Round with no mode rounds halves to even: 2.00005 at 4 places gives
                    // 2.0000.
                    number = Math.Round(temp, decimalPlaces);
                }
                else
                {
                    // On text that is not a number, the user is told, the cell is reset to 0 and 0
                    // is displayed and returned.
                    MessageBox.Show("Incorrect format for " + type + " value", "Format Error", MessageBoxButtons.OK);
                    ShortsDefGridView[e.ColumnIndex, e.RowIndex].Value = 0;
                }

                e.Value = number;

                return number;
            }
            catch (Exception ex)
            {
                // Logged at info level; the caller still gets 0.
                ELWrapper.WriteInfoToEventLog("Exception caught in ParseValue of MSSSSetupUserControl.", ex);
            }

            return number;
        }

        /// <summary>
        /// Inverse of GetLineLoss: display dB/mm times 1000, so 0.002 becomes 2.
        /// </summary>
        private double ConvertLineLossToMTVariable(decimal loss)
        {
            return (Convert.ToDouble(loss) * 1000);
        }

        /// <summary>
        /// Inverse of GetLineLength: display mm divided by 1000, so 12.5 becomes 0.0125.
        /// </summary>
        private double ConvertOffsetLengthToMTVariables(decimal length)
        {
            return (Convert.ToDouble(length) / 1000);
        }

        /// <summary>
        /// Inverse of GetRefFreq: display GHz times 1e9, so 1.5 becomes 1.5e9.
        /// </summary>
        private double ConvertRefFrequencyToMTVariables(decimal refFreq)
        {
            return (Convert.ToDouble(refFreq) * 1e9);
        }

        internal bool ValidateShortValues(out int countInvalid)
        {
            // Dispatches on the calibrator's line type; both branches report the same pair count
            // through countInvalid.
            if (LineType == MTEnum.LineType.WAVEGUIDE)
            {
                return ValidateShortValuesForWaveguide(out countInvalid);
            }
            else
            {
                return ValidateShortValuesForNonWaveguide(out countInvalid);
            }
        }

        internal bool ValidateShortValuesForNonWaveguide(out int countInvalid)
        {
            countInvalid = 0;
            bool response = false;

            // Ports not used in the calibration are not checked and return false with a count of
            // 0.
            if (MTCalibrator.IsPortUsedInCal[port])
            {                
                // currentNumberOfShorts is reloaded from the combo box, so only the visible rows
                // are compared.
                currentNumberOfShorts = ushort.Parse(NumberOfShortsComboBox.SelectedItem.ToString());
                int loopEnd = currentNumberOfShorts;
                for (int i = 0; i < loopEnd; ++i)
                {
                    IMSSSTConnectorInfo tConnectorInfo = connectorInfo[i];

                    // Only pairs in which both rows use the user-defined connector are compared;
                    // kit rows never add to the count.
                    if (tConnectorInfo.ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST)
                    {
                        // User can only select a unique set of shorts to calibrate.  The offset length information
                        // will be ignore.  We verify other information like caltype, shortype, loss info and ref. freq.            
                        for (int j = i + 1; j < loopEnd; ++j)
                        {
                            if (connectorInfo[j].ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST &&
                                tConnectorInfo.IsEqualValues(connectorInfo[j]))
                            {
                                // Each matching pair adds one: three user-defined rows that
                                // IsEqualValues finds equal give 3 pairs (0-1, 0-2 and 1-2).
                                countInvalid++;
                            }
                        }
                    }
                }

                // True only when the pair count equals the number of shorts: 3 equal rows out of 3
                // give 3 and true, while 2 equal rows out of 3 give 1 and false.
                if (countInvalid == currentNumberOfShorts)
                {
                    response = true;
                }
            }

            return response;
        }

        internal bool ValidateShortValuesForWaveguide(out int countInvalid)
        {
            countInvalid = 0;
            bool response = false;

            if (MTCalibrator.IsPortUsedInCal[port])
            {                
                // As in the non-waveguide check, the count is reloaded from the combo box so only
                // visible rows are compared.
                currentNumberOfShorts = ushort.Parse(NumberOfShortsComboBox.SelectedItem.ToString());
                int loopEnd = currentNumberOfShorts;
                for (int i = 0; i < loopEnd; ++i)
                {
                    IMSSSTConnectorInfo tConnectorInfo = connectorInfo[i];

                    // Only pairs in which both rows use the user-defined waveguide kit are
                    // compared.
                    if (tConnectorInfo.WaveguideKitID == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                    {
                        // User can only select a unique set of shorts to calibrate.            
                        for (int j = i + 1; j < loopEnd; ++j)
                        {
                            if (connectorInfo[j].WaveguideKitID == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST &&
                                tConnectorInfo.IsEqualValues(connectorInfo[j]))
                            {
                                countInvalid++;
                            }
                        }
                    }
                }

                // Same rule as for non-waveguide: true only when the pair count equals the number
                // of visible shorts.
                if (countInvalid == currentNumberOfShorts)
                {
                    response = true;
                }
            }

            return response;
        }

        internal void UpdateMTVariables()
        {
            // Written first; it tells the port how many of the ten definitions written below are
            // in use.
            mssstPort.NumberOfShorts = (uint)currentNumberOfShorts;            

            if (MTCalibrator.LineType != MTEnum.LineType.WAVEGUIDE)
            {        
                // This is to update the port shorts info right away (once the user selects Apply/OK).
                // Need to fill in the MTrCalibrator's information after calling this method.
                for (MTEnum.ShortNum s = MTEnum.ShortNum.S1; (int)s < 10; ++s)
                {
                    // All ten rows are written, hidden ones included.
                    IMSSSTShortConfig tIMSSSTShortConfig = mssstPort.ShortsDefinition[(uint)s];

                    // Computed before the connector fields are overwritten below, so it uses the
                    // working kit id and short selection.
                    bool useS1PData = IsUserDefineWithS1PSelection((int)s);

                    if (connectorInfo[(int)s].ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST ||
                        useS1PData)
                    {
                        // Grid values go back to stored units: a cell holding 12.5 mm stores
                        // 0.0125; S1P kit rows store the length as well.
                        tIMSSSTShortConfig.OtherOffsetLength = Convert.ToDouble(ShortsDefGridView.Rows[(int)s].Cells[MSSSDataGridHelper.OffsetLengthCol].Value) / 1000;
                    }

                    if (connectorInfo[(int)s].ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST)
                    {
                        // Loss and reference frequency are written only for user-defined
                        // connectors: a 0.002 dB/mm cell stores 2 and a 1.5 GHz cell stores 1.5e9.
                        tIMSSSTShortConfig.LineLoss = Convert.ToDouble(ShortsDefGridView.Rows[(int)s].Cells[MSSSDataGridHelper.LossInDBCol].Value) * 1000;
                        tIMSSSTShortConfig.RefFrequency = Convert.ToDouble(ShortsDefGridView.Rows[(int)s].Cells[MSSSDataGridHelper.RefFrequencyCol].Value) * 1e9;
                    }

                    // Every row gets its kit id and sex written, whatever kind of row it is.
                    tIMSSSTShortConfig.Connector.ConnectorType = connectorInfo[(int)s].ConnectorID;
                    tIMSSSTShortConfig.Connector.ConnectorSex = connectorInfo[(int)s].ConnectorSex;
                }
            }
            else
            {                
                // This is to update the port shorts info right away (once the user selects Apply/OK).
                // Need to fill in the MTrCalibrator's information after calling this method.
                for (MTEnum.ShortNum s = MTEnum.ShortNum.S1; (int)s < 10; ++s)
                {
                    // Waveguide rows use their own branch, which writes the waveguide kit id
                    // instead of a connector.
                    IMSSSTShortConfig tIMSSSTShortConfig = mssstPort.ShortsDefinition[(uint)s];

                    if (connectorInfo[(int)s].WaveguideKitID == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                    {
                        // All three values are taken from the grid only for the user-defined
                        // waveguide kit, with the same unit scaling as above.
                        tIMSSSTShortConfig.OtherOffsetLength = Convert.ToDouble(ShortsDefGridView.Rows[(int)s].Cells[MSSSDataGridHelper.OffsetLengthCol].Value) / 1000;
                        tIMSSSTShortConfig.LineLoss = Convert.ToDouble(ShortsDefGridView.Rows[(int)s].Cells[MSSSDataGridHelper.LossInDBCol].Value) * 1000;
                        tIMSSSTShortConfig.RefFrequency = Convert.ToDouble(ShortsDefGridView.Rows[(int)s].Cells[MSSSDataGridHelper.RefFrequencyCol].Value) * 1e9;
                    }

                    // Every waveguide row gets its kit id written.
                    tIMSSSTShortConfig.WaveGuideKitId = connectorInfo[(int)s].WaveguideKitID;
                }
            }

            // The check boxes and the match clone are copied last; this is the only place the
            // port's match data changes.
            mssstPort.UseMatch = UseMatchCheckBox.Checked;
            mssstPort.UseOptimalLength = optLenSuperWeightChkBox.Checked;
            mssstPort.MatchInfo.ElectricalLineDelta = localMatchInfo.ElectricalLineDelta;
            mssstPort.MatchInfo.Match = localMatchInfo.Match;
        }

        protected decimal GetLineLength(MTEnum.ShortNum shortNum)
        {
            // Turns the stored length into mm for display: 0.0125 becomes 12.5.
            double length = GetAppropriateOffsetLength((int)shortNum);

            return Convert.ToDecimal(length * 1000);
        }

        protected decimal GetLineLoss(MTEnum.ShortNum shortNum)
        {
            // Turns the stored loss into dB/mm for display: 2 becomes 0.002.
            double loss = GetAppropriateLineLoss((int)shortNum);

            return Convert.ToDecimal(loss / 1000);
        }

        protected decimal GetRefFreq(MTEnum.ShortNum shortNum)
        {
            // Turns the stored frequency into GHz for display: 1.5e9 becomes 1.5.
            double freq = GetAppropriateRefFreq((int)shortNum);

            return Convert.ToDecimal(freq / 1e9);
        }

        private void ShortDefGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only control keys, digits and '.'; every other key, including '-', is
            // blocked, so negative values cannot be typed.
            if ((Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                // A second '.' is blocked unless the selected text contains the existing '.', in
                // which case typing replaces it.
                if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1) && ((sender as TextBox).SelectedText.IndexOf('.') == -1))
                {
                    //to prevent input of multiple '.' in the text box                
                    e.Handled = true;
                }
                // Non-control keys are blocked once the text is longer than 12 characters; because
                // the check uses the length before the key, a 13th character can still be typed.
                if (!((e.KeyChar == (char)Keys.Back || Char.IsControl(e.KeyChar)) || ((sender as TextBox).Text.Length <= 12)))
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Marking the key handled keeps the character out of the text box.
                e.Handled = true;
            }
        }

        private void ShortDefGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the custom numeric columns get the key filter, so the kit combo column is not
            // affected.
            if (ShortsDefGridView.CurrentCell.OwningColumn is CustomDataGridViewTextBoxColumn)
            {
                e.Control.KeyPress += ShortDefGridView_KeyPress;
            }

            if (e.Control is ComboBox)
            {
                // The handler is first removed from the combo used last time, so only the combo
                // now being edited raises cbm_SelectedIndexChanged.
                if (cbm != null)
                {
                    cbm.SelectedIndexChanged -= cbm_SelectedIndexChanged;
                }
                cbm = (ComboBox)e.Control;
                if (cbm != null)
                {
                    cbm.SelectedIndexChanged += cbm_SelectedIndexChanged;
                }
                // Remembers the cell the combo belongs to.
                currentCell = ShortsDefGridView.CurrentCell;
            }
        }

        private void cbm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // BeginInvoke runs UpdateCalKitSelection later on the UI thread, after the grid has
            // finished handling the combo change.
            this.BeginInvoke(new MethodInvoker(UpdateCalKitSelection));
        }

        private string GetShortSelectionString(uint shortNum)
        {
            // Maps the row's short selection to its label; anything other than shift short 1 or 2
            // shows "S3".
            string response = "S1";
            switch (mssstPort.ShortsDefinition[shortNum].ShortSelection)
            {
                case MTEnum.OffsetShortType.SHIFT_SHORT_1:
                    response = "S1";
                    break;
                case MTEnum.OffsetShortType.SHIFT_SHORT_2:
                    response = "S2";
                    break;
                case MTEnum.OffsetShortType.SHIFT_SHORT_3:
                    response = "S3";
                    break;
                default:
                    response = "S3";
                    break;
            }

            return response;
        }

        private void UpdateCalKitSelection()
        {
            try
            {
                // Reads from the combo editing control, not the cell, and uses the grid's current
                // row as the row being changed.
                if (cbm != null && cbm.SelectedItem != null)
                {
                    string index = cbm.SelectedItem.ToString();
                    int rowIndex = ShortsDefGridView.CurrentRow.Index;
                    // The combo position is stored so the Standard Info click can tell
                    // user-defined kits apart.
                    connectorInfo[rowIndex].KitSelectedIndex = cbm.SelectedIndex;

                    if (MTCalibrator.LineType != MTEnum.LineType.WAVEGUIDE)
                    {
                        // The kit id is decoded from the combo position; the sex comes from the
                        // ConnectorList, not from the row.
                        CalKitConst.SSSTConnectorId kitID = Connector.GetAppropriateMSSSTConnectorId(cbm.SelectedIndex);
                        MTEnum.ConnectorSex cSex = Connector.ConnectorSex;

                        connectorInfo[rowIndex].ConnectorID = kitID;
                        connectorInfo[rowIndex].ConnectorSex = cSex;

                        // The row is redrawn for the new kit, then the cell is set to the chosen
                        // text so the cell and the combo agree.
                        UpdateShortSelectionForNonWaveguide(rowIndex, kitID);

                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.CalKitCol].Value = index;
                    }
                    else
                    {
                        // Waveguide
                        CalKitConst.SSSTWaveGuideKitId kitID = Connector.DecodeWaveguideMSSS(cbm.SelectedIndex);
                        // For waveguide, the combo position decodes to a waveguide kit id.
                        connectorInfo[rowIndex].WaveguideKitID = kitID;

                        UpdateShortSelectionForWaveguide(rowIndex, kitID);

                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.CalKitCol].Value = index;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged; the row may keep a half-updated state.
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateCalKitSelection.", ex);
            }
        }

        /// <summary>
        /// Reads through MTCalibrator, so it throws if used before UpdateControl has set the
        /// calibrator.
        /// </summary>
        private MTEnum.LineType LineType { get { return MTCalibrator.LineType; } }

        private MTEnum.CalMethod CalMethod { get { return MTCalibrator.CalMethod; } }

        private ISSSTRefModel GetKitModel(IMSSSTConnectorInfo connectorInfo)
        {
            // Returns null for the user-defined connector, so callers that read ShortsModel from
            // the result must rule that case out first.
            ISSSTRefModel returnModel = null;

            if (connectorInfo.ConnectorID != CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST)
            {
                // Coaxial and Y-factor lines pick the male or female model of the coax kit; every
                // other line type reads the microstrip kit table.
                if (LineType == MTEnum.LineType.COAXIAL || LineType == MTEnum.LineType.YFACTOR)
                {
                    if (connectorInfo.ConnectorSex == MTEnum.ConnectorSex.MALE)
                    {
                        returnModel = MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(connectorInfo.ConnectorID)].MaleModel;
                    }
                    else
                    {
                        returnModel = MTCalibrator.CalKitAccess.SSSTCoaxKits[HelperClass.GetAppropriateConnectorId(connectorInfo.ConnectorID)].FemaleModel;
                    }
                }
                else
                {
                    // For microstrip, the connector id is cast straight to the microstrip id type,
                    // so both enums have to share values.
                    returnModel = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)connectorInfo.ConnectorID].Model;
                }
            }

            return returnModel;
        }

        private ISSSTWaveGuideKit GetKitModelForWaveguide(IMSSSTConnectorInfo connectorInfo)
        {
            // Null for the user-defined waveguide kit or when the line type is not waveguide; the
            // waveguide getters fall back to 0 on null.
            ISSSTWaveGuideKit returnModel = null;

            if (connectorInfo.WaveguideKitID != CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
            {
                if (LineType == MTEnum.LineType.WAVEGUIDE)
                {
                    returnModel = MTCalibrator.CalKitAccess.SSSTWaveGuideKits[connectorInfo.WaveguideKitID];
                }
            }

            return returnModel;
        }

        private double GetAppropriateRefFreq(int rowIndex)
        {
            // Returns 0 while connectorInfo has not been built yet.
            double refFreq = 0;
            if (connectorInfo != null)
            {
                if (LineType == MTEnum.LineType.WAVEGUIDE)
                {
                    refFreq = GetAppropriateRefFreqForWaveguide(rowIndex);
                }
                else
                {
                    refFreq = GetAppropriateRefFreqForNonWaveguide(rowIndex);
                }
            }

            return refFreq;
        }

        private double GetAppropriateRefFreqForNonWaveguide(int rowIndex)
        {
            double refFreq = 0;
            if (connectorInfo != null)
            {
                // User-defined connectors return the value the user entered; S1P kit rows return
                // 0; other kit rows read the kit model's loss model for the selected short.
                if (connectorInfo[rowIndex].ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST)
                {
                    refFreq = connectorInfo[rowIndex].RefFrequency;
                }
                else
                {
                    if (IsUserDefineWithS1PSelection(rowIndex))
                    {
                        refFreq = 0;
                    }
                    else
                    {
                        // Update info from the loaded kit file.
                        refFreq = GetKitModel(connectorInfo[rowIndex]).ShortsModel[mssstPort.ShortsDefinition[(uint)rowIndex].ShortSelection].LossModel.RefFrequency;
                    }
                }
            }

            return refFreq;
        }

        private double GetAppropriateRefFreqForWaveguide(int rowIndex)
        {
            double refFreq = 0;
            if (connectorInfo != null)
            {
                // User-defined waveguide returns the entered value; otherwise the kit's loss model
                // for the selected short is used, with shorts other than 1 and 2 using short 3.
                if (connectorInfo[rowIndex].WaveguideKitID == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                {
                    refFreq = connectorInfo[rowIndex].RefFrequency;
                }
                else
                {
                    MTEnum.OffsetShortType shortNum = mssstPort.ShortsDefinition[(uint)rowIndex].ShortSelection;
                    ISSSTWaveGuideKit tKitModel = GetKitModelForWaveguide(connectorInfo[rowIndex]);

                    if (tKitModel != null && tKitModel.ShortsLossModel != null)
                    {
                        //update info from the loaded kit file.
                        if (shortNum == MTEnum.OffsetShortType.SHIFT_SHORT_1)
                        {
                            refFreq = tKitModel.ShortsLossModel[MTEnum.OffsetShortType.SHIFT_SHORT_1].RefFrequency;
                        }
                        else if (shortNum == MTEnum.OffsetShortType.SHIFT_SHORT_2)
                        {
                            refFreq = tKitModel.ShortsLossModel[MTEnum.OffsetShortType.SHIFT_SHORT_2].RefFrequency;
                        }
                        else
                        {
                            refFreq = tKitModel.ShortsLossModel[MTEnum.OffsetShortType.SHIFT_SHORT_3].RefFrequency;
                        }
                    }
                    else
                    {
                        // A missing kit or loss model gives 0 rather than throwing.
                        refFreq = 0;
                    }
                }
            }

            return refFreq;
        }

        private double GetAppropriateLineLoss(int rowIndex)
        {
            // Returns 0 while connectorInfo has not been built yet.
            double loss = 0;
            if (connectorInfo != null)
            {
                if (LineType == MTEnum.LineType.WAVEGUIDE)
                {
                    loss = GetAppropriateLineLossForWaveguide(rowIndex);
                }
                else
                {
                    loss = GetAppropriateLineLossForNonWaveguide(rowIndex);
                }
            }

            return loss;
        }

        private double GetAppropriateLineLossForNonWaveguide(int rowIndex)
        {
            double loss = 0;
            if (connectorInfo != null)
            {
                // Same selection as for reference frequency: entered value, 0 for S1P rows, or the
                // kit model's line loss for the selected short.
                if (connectorInfo[rowIndex].ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST)
                {
                    loss = connectorInfo[rowIndex].LineLoss;
                }
                else
                {
                    if (IsUserDefineWithS1PSelection(rowIndex))
                    {
                        loss = 0;
                    }
                    else
                    {
                        // Update info from loaded kit file.
                        loss = GetKitModel(connectorInfo[rowIndex]).ShortsModel[mssstPort.ShortsDefinition[(uint)rowIndex].ShortSelection].LossModel.LineLoss;
                    }
                }
            }
            return loss;
        }

        private double GetAppropriateLineLossForWaveguide(int rowIndex)
        {
            double loss = 0;
            if (connectorInfo != null)
            {
                // Entered value for the user-defined waveguide kit; otherwise the kit's loss
                // model, with short 3 used for any selection other than 1 or 2.
                if (connectorInfo[rowIndex].WaveguideKitID == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                {
                    loss = connectorInfo[rowIndex].LineLoss;
                }
                else
                {
                    MTEnum.OffsetShortType shortNum = mssstPort.ShortsDefinition[(uint)rowIndex].ShortSelection;
                    ISSSTWaveGuideKit tKitModel = GetKitModelForWaveguide(connectorInfo[rowIndex]);

                    if (tKitModel != null && tKitModel.ShortsLossModel != null)
                    {
                        //update info from the loaded kit file.
                        if (shortNum == MTEnum.OffsetShortType.SHIFT_SHORT_1)
                        {
                            loss = tKitModel.ShortsLossModel[MTEnum.OffsetShortType.SHIFT_SHORT_1].LineLoss;
                        }
                        else if (shortNum == MTEnum.OffsetShortType.SHIFT_SHORT_2)
                        {
                            loss = tKitModel.ShortsLossModel[MTEnum.OffsetShortType.SHIFT_SHORT_2].LineLoss;
                        }
                        else
                        {
                            loss = tKitModel.ShortsLossModel[MTEnum.OffsetShortType.SHIFT_SHORT_3].LineLoss;
                        }
                    }
                    else
                    {
                        // A missing kit or loss model gives 0.
                        loss = 0;
                    }
                }
            }
            return loss;
        }

        private double GetAppropriateOffsetLength(int rowIndex)
        {
            // Returns 0 while connectorInfo has not been built yet.
            double length = 0;
            if (connectorInfo != null)
            {
                if (LineType == MTEnum.LineType.WAVEGUIDE)
                {
                    length = GetAppropriateOffsetLengthForWaveguide(rowIndex);
                }
                else
                {
                    length = GetAppropriateOffsetLengthForNonWaveguide(rowIndex);
                }
            }

            return length;
        }

        private double GetAppropriateOffsetLengthForNonWaveguide(int rowIndex)
        {
            double length = 0;
            if (connectorInfo != null)
            {
                // User defined single offset short.
                if (connectorInfo[rowIndex].ConnectorID == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST ||
                    IsUserDefineWithS1PSelection(rowIndex))
                {
                    // User-defined and S1P rows return the length the user entered, in meters.
                    length = connectorInfo[rowIndex].OffsetLength;
                }
                else
                {
                    // Update info from the loaded kit file.
                    length = GetKitModel(connectorInfo[rowIndex]).ShortsModel[
                        mssstPort.ShortsDefinition[(uint)rowIndex].ShortSelection].Length;
                }
            }

            return length;
        }

        private double GetAppropriateOffsetLengthForWaveguide(int rowIndex)
        {
            double length = 0;
            if (connectorInfo != null)
            {
                // User defined single offset short.
                if (connectorInfo[rowIndex].WaveguideKitID == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                {
                    // The user-defined waveguide kit returns the entered length.
                    length = connectorInfo[rowIndex].OffsetLength;
                }
                else
                {
                    MTEnum.OffsetShortType shortNum = mssstPort.ShortsDefinition[(uint)rowIndex].ShortSelection;
                    ISSSTWaveGuideKit tKitModel = GetKitModelForWaveguide(connectorInfo[rowIndex]);

                    if (tKitModel != null)
                    {
                        //update info from the loaded kit file.
                        if (shortNum == MTEnum.OffsetShortType.SHIFT_SHORT_1)
                        {
                            // The kit's length for the selected short; any selection other than 1
                            // or 2 uses short 3's length.
                            length = tKitModel.Short1OffsetLength;
                        }
                        else if (shortNum == MTEnum.OffsetShortType.SHIFT_SHORT_2)
                        {
                            length = tKitModel.Short2OffsetLength;
                        }
                        else
                        {
                            length = tKitModel.Short3OffsetLength;
                        }
                    }
                    else
                    {
                        // A missing waveguide kit gives 0.
                        length = 0;
                    }
                }
            }

            return length;
        }

        private void UpdateShortSelectionForNonWaveguide(int rowIndex, CalKitConst.SSSTConnectorId id)
        {
            try
            {
                // User-defined connector: the Standard Info button is made read-only, greyed and
                // labelled "N/A", while length, loss and frequency become editable.
                if (id == CalKitConst.SSSTConnectorId.USER_DEFINE_NON_WAVEGUIDE_SSST)
                {
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].ReadOnly = true;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Value = string.Empty;

                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].ReadOnly = false;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.LossInDBCol].ReadOnly = false;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.RefFrequencyCol].ReadOnly = false;

                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Style.BackColor = Color.LightGray;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Value = "N/A";
                }
                else
                {
                    // Kit row: the button is enabled and labelled with the row's short, such as
                    // "Standard Info, S2".
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].ReadOnly = false;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Value = "Standard Info, " + GetShortSelectionString((uint)rowIndex);

                    if(IsUserDefineWithS1PSelection(rowIndex))
                    {
                        // S1P kits allow only the offset length to be edited; loss and frequency
                        // stay read-only.
                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].ReadOnly = false;
                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.RefFrequencyCol].ReadOnly = true;
                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.LossInDBCol].ReadOnly = true;
                    }
                    else
                    {
                        // Other kits are fully read-only, since their values come from the kit
                        // file.
                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].ReadOnly = true;
                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.RefFrequencyCol].ReadOnly = true;
                        ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.LossInDBCol].ReadOnly = true;
                    }
                    // The length cell's colors are reset to white on black for kit rows.
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].Style.BackColor = Color.White;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].Style.ForeColor = Color.Black;
                }

                // All three cells are refilled in display units from the stored or kit values;
                // example: 0.0125 m shows as 12.5 mm and 1.5e9 Hz as 1.5 GHz.
                ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].Value = Convert.ToDecimal(GetAppropriateOffsetLengthForNonWaveguide(rowIndex) * 1000);
                ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.RefFrequencyCol].Value = Convert.ToDecimal(GetAppropriateRefFreqForNonWaveguide(rowIndex) / 1e9);
                ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.LossInDBCol].Value = Convert.ToDecimal(GetAppropriateLineLossForNonWaveguide(rowIndex) / 1000);
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateShortSelection of MSSSSetupUserControl.", ex);
            }

        }

        private void UpdateShortSelectionForWaveguide(int rowIndex, CalKitConst.SSSTWaveGuideKitId id)
        {
            try
            {
                if (id == CalKitConst.SSSTWaveGuideKitId.USERDEFINE_SSST)
                {
                    // User-defined waveguide: the button is greyed and shows "N/A", and all three
                    // value cells become editable.
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].ReadOnly = true;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Value = string.Empty;

                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].ReadOnly = false;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.LossInDBCol].ReadOnly = false;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.RefFrequencyCol].ReadOnly = false;

                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Style.BackColor = Color.LightGray;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Value = "N/A";
                }
                else
                {
                    // Waveguide kit row: the button is enabled with its short label, and all three
                    // value cells are read-only.
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].ReadOnly = false;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.StandardInfoCol].Value = "Standard Info, " + GetShortSelectionString((uint)rowIndex);

                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].ReadOnly = true;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.LossInDBCol].ReadOnly = true;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.RefFrequencyCol].ReadOnly = true;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].Style.BackColor = Color.White;
                    ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].Style.ForeColor = Color.Black;
                }

                // The cells are refilled in display units, as in the non-waveguide version.
                ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.OffsetLengthCol].Value = Convert.ToDecimal(GetAppropriateOffsetLengthForWaveguide(rowIndex) * 1000);
                ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.RefFrequencyCol].Value = Convert.ToDecimal(GetAppropriateRefFreqForWaveguide(rowIndex) / 1e9);
                ShortsDefGridView.Rows[rowIndex].Cells[MSSSDataGridHelper.LossInDBCol].Value = Convert.ToDecimal(GetAppropriateLineLossForWaveguide(rowIndex) / 1000);
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateShortSelection of MSSSSetupUserControl.", ex);
            }

        }

        private void UpdateCalKitSelection(int rowIndex)
        {
            // Redraws one row from the kit id already stored in connectorInfo, choosing the branch
            // by line type.
            if (MTCalibrator.LineType != MTEnum.LineType.WAVEGUIDE)
            {
                CalKitConst.SSSTConnectorId kitID = connectorInfo[rowIndex].ConnectorID;
                UpdateShortSelectionForNonWaveguide(rowIndex, kitID);
            }
            else
            {
                CalKitConst.SSSTWaveGuideKitId kitID = connectorInfo[rowIndex].WaveguideKitID;
                UpdateShortSelectionForWaveguide(rowIndex, kitID);
            }
        }

        public void UpdateNumberOfShorts(uint numLines)
        {
            // Counts above 10 are shown as "10", so 12 selects "10"; values below 3 match no item
            // in the list.
            uint v = numLines;
            if (v > maxRowCount)
                NumberOfShortsComboBox.SelectedItem = maxRowCount.ToString();
            else
                NumberOfShortsComboBox.SelectedItem = v.ToString();
        }

        public void UpdateLineLoss(decimal loss, MTEnum.ShortNum shortNum)
        {
            // Writes a display-unit loss; CellFormatting later parses it back into connectorInfo.
            ShortsDefGridView.Rows[(int)shortNum].Cells[MSSSDataGridHelper.LossInDBCol].Value = loss;
        }

        public void UpdateLineRefFrequency(decimal refFreq, MTEnum.ShortNum shortNum)
        {
            // Writes a display-unit frequency in GHz; CellFormatting later parses it back.
            ShortsDefGridView.Rows[(int)shortNum].Cells[MSSSDataGridHelper.RefFrequencyCol].Value = refFreq;
        }

        public void UpdateLineLength(decimal length, MTEnum.ShortNum shortNum)
        {
            // Writes a display-unit length in mm; CellFormatting later parses it back.
            ShortsDefGridView.Rows[(int)shortNum].Cells[MSSSDataGridHelper.OffsetLengthCol].Value = length;
        }

        private void UseMatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button's visibility follows the box; the port's UseMatch changes in
            // UpdateMTVariables.
            if (((CheckBox)sender).Checked)
            {
                MatchInfoBtn.Visible = true;
            }
            else
            {
                MatchInfoBtn.Visible = false;
            }
        }

        private bool CheckForMatchInfoChanges()
        {
            // Starts false, so the result is just whether HelperClass finds the port's match and
            // the local copy different.
            bool retVal = false;

            ILoadModel user = mssstPort.MatchInfo.Match;
            ILoadModel local = localMatchInfo.Match;

            retVal = retVal || HelperClass.CheckIfMatchInfoChanged(user, local);

            return retVal;
        }

        private void MatchInfoBtn_Click(object sender, EventArgs e)
        {
            IMSSSTMatchModel localCopy;
            // Before show match info, we copy the data to the local object.
            localMatchInfo.CreateMemberwiseClone(out localCopy);

            // The dialog always gets YF_M26_MSI_MSSS_CAL as its cal method, whatever the
            // calibrator's method is.
            UserDefineSingleMatchDlg userMatchDlg = new UserDefineSingleMatchDlg(localCopy.Match, MTEnum.CalMethod.YF_M26_MSI_MSSS_CAL, Port, localMatchInfo.ElectricalLineDelta);
            DialogResult result = userMatchDlg.ShowDialog();

            // Only OK copies the dialog's delta and match into the working copy.
            if (result == DialogResult.OK)
            {
                localMatchInfo.ElectricalLineDelta = userMatchDlg.ElectricalLineDelta;
                localMatchInfo.Match = userMatchDlg.LoadMatch;
            }
        }

        /// <summary>
        /// The DialogCollections for this control.
        /// </summary>
        public Dictionary<string, IDialog> DialogCollections
        {
            // Backed by a static field, so every instance of this control shares the same
            // dictionary; it must hold the dialog keys used by the Standard Info handler before a
            // button is clicked.
            get { return dialogCollections; }
            set { dialogCollections = value; }
        }

        /// <summary>
        /// The port number of this control.
        /// </summary>
        public MTEnum.PortNumberEnum Port
        {
            // Unlike SetPort, setting this does not update the group box title.
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Set when the kit combo's editing control is shown.
        /// </summary>
        private DataGridViewCell currentCell;
        private decimal cutoffFreqWG;

        /// <summary>
        /// The kit combo editing control that currently has cbm_SelectedIndexChanged attached;
        /// UpdateCalKitSelection reads its selection.
        /// </summary>
        private ComboBox cbm;

        /// <summary>
        /// Cutoff frequency for rectangular waveguide
        /// </summary>
        internal decimal CutoffFreqWG
        {
            // Only stored and returned.
            get { return cutoffFreqWG; }
            set { cutoffFreqWG = value; }
        }
    }
}
