/*
 * Configures and launches a mmWave ALC calibration for the external module on the active channel.
 * When events are subscribed, Initialize reads the band limits, and updateLocalVariables copies
 * the stored setup from AlcCal.CalInputSetup into the fields, the radios and the table. Initialize
 * must run first, because it creates portSetupVal and sets minFreq and maxFreq. One list,
 * portSetupVal, holds a frequency and power for each table row. A single shared numeric item,
 * msender, drives textBoxToolStrip1 for whichever grid cell is current, and its value-changed
 * event writes edits back into both the cell and the list. startCal validates the input, pushes
 * the values into the cal setup with updateMT, and calls PerformCal with the chosen port and
 * leveling. In Default mode the power comes from a preset chosen per module band; in Custom mode
 * it comes from the user-edited table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.Events;
using SolriFen.MenuComponents;
using SolriFen.TextBoxComponents;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ModularMMAlcCalDlg : BaseHardwareCalDialogControl
    {
        #region Variables
        #region Local
        /// <summary>
        /// One numeric item is shared by every cell. activeTextBoxToolStrip reconfigures it each
        /// time a cell is entered, and its NumericValueChanged handler writes into whichever cell
        /// is current at that moment.
        /// </summary>
        private NumericRMenuItem msender = new NumericRMenuItem();

        /// <summary>
        /// Scratch result of splitting a cell string on splitter: the number sits in element 0 and
        /// the unit text, if any, in element 1. Each parse replaces it.
        /// </summary>
        public String[] ValueWTerm = new string[2];
        /// <summary>
        /// Cell strings hold a number and its unit text separated by one space, as in "0 Hz".
        /// </summary>
        private char splitter = ' ';
        TablesDialogsComponents.Tables.FreqTerminatorSel freqTermSel = new TablesDialogsComponents.Tables.FreqTerminatorSel();

        /// <summary>
        /// Band limits are set by Initialize and stay 0 until then. Before that point, ValidateFreq
        /// clamps every frequency to 0.
        /// </summary>
        private double minFreq = 0.0;
        private double maxFreq = 0.0;

        /// <summary>
        /// Mirrors the checked port radio and is the port handed to PerformCal.
        /// </summary>
        MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.PORT_1;
        MTEnum.SourceLeveling srcLevelingType = MTEnum.SourceLeveling.IF;
        MTEnum.ModMMAlcCalSetupMode setupMode = MTEnum.ModMMAlcCalSetupMode.Default;

        /// <summary>
        /// Preset power set by UpdateModuleTextBox from the module band and passed to
        /// SetupDefaultParams in Default mode. It stays 0 when the band is not listed.
        /// </summary>
        float pwrToSend = 0;

        /// <summary>
        /// Number of table rows the dialog works with. updateMT and ValidateFreqAndPwr use it in
        /// Custom mode.
        /// </summary>
        private int numberOfEntries = 1;

        /// <summary>
        /// Holds one SetupVal per table row, with the frequency in base units and the power as a
        /// float. It is null until Initialize creates it, and the NumberOfEntries setter
        /// dereferences it.
        /// </summary>
        List<SetupVal> portSetupVal = null;

        /// <summary>
        /// Holds the port that the cal setup reported as current when settings were last loaded.
        /// </summary>
        MTEnum.PortNumberEnum cPort = MTEnum.PortNumberEnum.PORT_1;

        /// <summary>
        /// Re-entry guard. While it is true, numberOfEntriesPE_ValueChanged ignores spinner changes
        /// made by this code itself.
        /// </summary>
        private bool inUpdate = false;
        #endregion
        #endregion

        #region Public Properties
        /// <summary>
        /// The setter stores the value and then checks the matching radio. Checking a radio raises
        /// levelingType_CheckedChanged, which sets this property again; the Checked test stops that
        /// second pass from looping.
        /// </summary>
        public MTEnum.SourceLeveling LevelingType
        {
            get
            {
                return srcLevelingType;
            }
            set
            {
                srcLevelingType = value;
                if (srcLevelingType == MTEnum.SourceLeveling.IF)
                {
                    if (!ifSelBtn.Checked)
                    {
                        ifSelBtn.Checked = true;
                    }
                }
                else
                {
                    if (!rfSelectBtn.Checked)
                    {
                        rfSelectBtn.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// The setter acts only when the mode really changes. On the UI thread it refreshes the
        /// controls and then writes the mode into CalInputSetup. Called from another thread, it
        /// marshals only UpdateModeSelection and leaves CalInputSetup.Mode as it is.
        /// </summary>
        public MTEnum.ModMMAlcCalSetupMode SetupMode
        {
            get { return setupMode; }
            set
            {
                if (setupMode != value)
                {
                    setupMode = value;
                    if (InvokeRequired)
                        Invoke(new MethodInvoker(UpdateModeSelection));
                    else
                    {
                        UpdateModeSelection();
                        AlcCal.CalInputSetup.Mode = setupMode;
                    }
                }
            }
        }

        /// <summary>
        /// Checking a radio raises SetupMode_CheckedChanged. That handler sets SetupMode to the
        /// value it already has, so the setter returns early. After that, the control visibility is
        /// refreshed for the current mode.
        /// </summary>
        void UpdateModeSelection()
        {
            if (setupMode == MTEnum.ModMMAlcCalSetupMode.Default)
            {
                if (!defaultSelBtn.Checked)
                {
                    defaultSelBtn.Checked = true;
                }
            }
            else
            {
                if (!customSelBtn.Checked)
                {
                    customSelBtn.Checked = true;
                }
            }
            UpdateDialogOptions(InDefaultMode());
        }

        /// <summary>
        /// Exposes the per-row frequency and power list to the assembly, the same instance the
        /// dialog edits.
        /// </summary>
        internal List<SetupVal> PortSetupVal
        {
            get { return portSetupVal; }
            set { portSetupVal = value; }
        }
        #endregion

        #region Property Helper Methods
        /// <summary>
        /// Fetched from HardwareCal on each access rather than cached.
        /// </summary>
        IModMMAlcCal AlcCal
        {
            get { return this.HardwareCal.ModularMMIFLevelingAlcCal; }
        }

        private bool InDefaultMode()
        {
            return setupMode == MTEnum.ModMMAlcCalSetupMode.Default;
        }

        /// <summary>
        /// Setting this resizes the grid and the list to the new count. It grows the grid with zero
        /// rows, and it shrinks the grid only after the user confirms. Example: with 3 rows and a
        /// value of 5, rCount is 3, and rows 3 and 4 get "0 Hz" in column 0 and "0 " in column 1.
        /// The list is padded up to the count but never trimmed, so it can end up longer than the
        /// grid.
        /// </summary>
        private int NumberOfEntries
        {
            get { return numberOfEntries; }
            set
            {
                numberOfEntries = value;
                // In Custom mode the spinner is where the value came from, so only Default mode
                // pushes the count back into it.
                if (InDefaultMode())
                    numberOfEntriesPE.Value = value;

                int rCount;
                if (tableGrid.RowCount < numberOfEntries)
                {
                    rCount = tableGrid.RowCount;
                    tableGrid.RowCount = value;

                    for (int j = 0; j < tableGrid.ColumnCount; j++)
                    {
                        string terminator = "Hz";
                        // Column 1 holds power and gets no unit text, so its cells read "0 " with
                        // a trailing space.
                        if (j == 1) terminator = "";
                        for (int i = rCount; i < tableGrid.RowCount; i++)
                        {
                            tableGrid[j, i].Value = Convert.ToString(0.0) + " " + terminator;
                        }
                    }
                }
                else if (tableGrid.RowCount > numberOfEntries)
                {
                    // Shrinking drops rows from the end of the grid, so the user is asked first.
                    DialogResult r = MessageBox.Show(this, "Are you sure you want to delete entries?", "Deleting Entries", MessageBoxButtons.YesNo);
                    if (r == DialogResult.Yes)
                    {
                        tableGrid.RowCount = value;
                    }
                    else
                    {
                        // When the user declines, both the field and the spinner go back to the
                        // current row count, and the grid is left untouched.
                        numberOfEntries = tableGrid.RowCount;
                        numberOfEntriesPE.Value = Convert.ToDecimal(tableGrid.RowCount);
                    }
                }
                // New rows need list entries so that edits through CurrentCelRowIndex have a slot
                // to write into.
                if (PortSetupVal.Count < value)
                {
                    int diff = value - portSetupVal.Count;
                    for (int k = 0; k < diff; k++)
                    {
                        SetupVal sVal = new SetupVal();
                        portSetupVal.Add(sVal);
                    }
                }
            }
        }

        /// <summary>
        /// Like LevelingType: the setter stores the port and checks its radio, and the Checked test
        /// stops the echo from portSel_CheckedChanged from recursing.
        /// </summary>
        private MTEnum.PortNumberEnum Port
        {
            get { return port; }
            set
            {
                port = value;
                switch (port)
                {
                    case MTEnum.PortNumberEnum.PORT_1:
                        if (!port1Sel.Checked)
                        {
                            port1Sel.Checked = true;
                        }
                        break;
                    case MTEnum.PortNumberEnum.PORT_2:
                        if (!port2Sel.Checked)
                        {
                            port2Sel.Checked = true;
                        }
                        break;
                    case MTEnum.PortNumberEnum.PORT_3:
                        if (!port3Sel.Checked)
                        {
                            port3Sel.Checked = true;
                        }
                        break;
                    case MTEnum.PortNumberEnum.PORT_4:
                        if (!port4Sel.Checked)
                        {
                            port4Sel.Checked = true;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Resolved through the active channel's current application on each access.
        /// </summary>
        IModularSetup ModSetup
        {
            get { return Channels.ActiveChannel.CurrentApplication.ModularSetup; }
        }

        /// <summary>
        /// Sets the title from the module string and reads the band limits through
        /// IExternalModuleTestBandEq. It also leaves portSetupVal empty, so updateLocalVariables
        /// can refill it for the current setup.
        /// </summary>
        private void Initialize()
        {
            string moduleStr = Globals.HelperClass.GetExtModuleStr(ModSetup);
            minFreq = (ModSetup as IExternalModuleTestBandEq).BandStartFreq;
            maxFreq = (ModSetup as IExternalModuleTestBandEq).BandStopFreq;
            this.Text = "mmWave ALC Cal (" + moduleStr + ")";
            if (portSetupVal == null)
            {
                portSetupVal = new List<SetupVal>();
            }
            portSetupVal.Clear();
        }

        /// <summary>
        /// Loads the stored cal setup into the dialog. The frequency header shows the band range.
        /// If the stored band differs from the current one, the user may reset the table to one
        /// zero row instead of keeping the stored entries.
        /// </summary>
        private void updateLocalVariables()
        {
            bool reSetEntries = false;
            FreqColumn.HeaderText = "Frequency [" +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(minFreq, Terminator.TerminatorType.FREQUENCY) + "-" +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(maxFreq, Terminator.TerminatorType.FREQUENCY) + "]";

            DialogResult dr;
            if (minFreq != AlcCal.CalInputSetup.BandStartFreq || maxFreq != AlcCal.CalInputSetup.BandStopFreq)
            {
                // A stored start frequency of zero or below skips the question and keeps the
                // stored entries.
                if (AlcCal.CalInputSetup.BandStartFreq > 0)
                {
                    dr = MessageBox.Show(this, "Some of the freq. entries are possibly out of range, do you want to clear the table?", "Invalid Freq Entries Present", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        reSetEntries = true;
                    }
                }
            }

            cPort = AlcCal.CurrentPortPerform;
            Port = AlcCal.CurrentPortPerform;

            // The reset path sets inUpdate while it moves the spinner. That keeps
            // numberOfEntriesPE_ValueChanged from routing through NumberOfEntries, which might ask
            // about deleting rows.
            if (reSetEntries)
            {
                numberOfEntries = 1;
                tableGrid.RowCount = numberOfEntries;
                tableGrid[0, 0].Value = "0 hz";
                tableGrid[1, 0].Value = "0 ";
                inUpdate = true;
                numberOfEntriesPE.Value = numberOfEntries;

                if (portSetupVal.Count > 0)
                {
                    portSetupVal.Clear();
                }
                portSetupVal.Add(new SetupVal());
                inUpdate = false;
            }
            else
            {
                // Takes the stored count, sizes the grid to it, and pads the list so
                // updateTableEntries can index every row.
                numberOfEntries = AlcCal.CalInputSetup.NumberOfEntries;
                tableGrid.RowCount = numberOfEntries;
                if (PortSetupVal.Count < numberOfEntries)
                {
                    int diff = numberOfEntries - portSetupVal.Count;
                    for (int k = 0; k < diff; k++)
                    {
                        SetupVal sVal = new SetupVal();
                        portSetupVal.Add(sVal);
                    }
                }
                updateTableEntries();
                numberOfEntriesPE.Value = numberOfEntries;
            }

            // Maps the cal's mmWave leveling enum onto the dialog's own enum. The setter also
            // checks the matching radio.
            if (AlcCal.LevelingType == MTEnum.mmWaveAlcSourceLevelingType.IF)
            {
                LevelingType = MTEnum.SourceLeveling.IF;
            }
            else
            {
                LevelingType = MTEnum.SourceLeveling.RF;
            }

            // Port 3 and Port 4 are shown only when the external ports test set is on.
            bool isTSP = SystemControl.Configuration.IsExternalPortsTestSetOn;
            port3Sel.Visible = isTSP;
            port4Sel.Visible = isTSP;

            // Set last, so the mode refresh sees the loaded table. Because the setter only acts on
            // a change, loading a mode equal to the current field skips UpdateModeSelection here.
            SetupMode = AlcCal.CalInputSetup.Mode;
        }
        #endregion

        #region Constructors and init
        /// <summary>
        /// Starts with one row of zeros. The column limits set here replace the designer values:
        /// frequency runs from 1 to 1e13, and power from -500 to 500.
        /// </summary>
        public ModularMMAlcCalDlg()
        {
            InitializeComponent();
            tableGrid.RowCount = 1;
            textBoxToolStrip1.ShowCloseButton = false;

            for (int j = 0; j < tableGrid.ColumnCount; j++)
            {
                string terminator = "Hz";
                if (j == 1) terminator = "";
                for (int i = 0; i < tableGrid.RowCount; i++)
                {
                    tableGrid[j, i].Value = Convert.ToString(0.0) + " " + terminator;
                }
            }

            FreqColumn.MinimumVal = 1;
            FreqColumn.MaximumVal = 10000000000000;

            PowerColumn.MinimumVal = -500;
            PowerColumn.MaximumVal = 500;
        }
        #endregion
        /// <summary>
        /// Prepares msender to edit a frequency cell. It expects the cell text to hold a number,
        /// then a space, then the unit text, as in "0 Hz". The unit text is decoded into a prefix,
        /// and the decimals follow the frequency type.
        /// </summary>
        private void initilazeTexBoxToolStrip(int RowIndex, int ColIndex, TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            ValueWTerm = tableGrid.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(splitter);
            msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
            msender.TerminatorType = Terminator.TerminatorType.FREQUENCY;
            msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(Terminator.TerminatorType.FREQUENCY);
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }
        /// <summary>
        /// Copies the column's limits and increments into msender and sets the labels. Controller
        /// is assigned last, so the tool strip takes up an item that is already fully configured.
        /// </summary>
        private void AssignCommonValuestoControl(int RowIndex, int ColIndex, TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            msender.MaximumVal = customDataGridViewTextBoxColumn.MaximumVal;
            msender.MinimumVal = customDataGridViewTextBoxColumn.MinimumVal;
            msender.SmallIncrement = customDataGridViewTextBoxColumn.SmallIncrement;
            msender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;

            if (ColIndex == 0)
                textBoxToolStrip1.Label = "Frequency";
            else
            {
                textBoxToolStrip1.Label = tableGrid.Columns[ColIndex].HeaderText;
            }
            msender.ParamLabelVal = tableGrid.Columns[ColIndex].HeaderText;

            textBoxToolStrip1.Controller = msender;
        }

        /// <summary>
        /// Power cells are edited as INTEGER with zero decimals. An empty cell starts the editor at
        /// 1.
        /// </summary>
        private void initilazeTexBoxToolStripForNumeric(int RowIndex, int ColIndex, TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            msender.TerminatorType = Terminator.TerminatorType.INTEGER;
            msender.DecimalPlaces = 0;
            if (tableGrid.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                msender.NumericVal = Convert.ToDecimal(tableGrid.Rows[RowIndex].Cells[ColIndex].Value.ToString());
            }
            else
            {
                msender.NumericVal = 1;
            }

            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }

        #region Overridden Methods
        /// <summary>
        /// On subscribe, the settings are reloaded before any handlers are attached, so the loading
        /// itself raises no editor events. On unsubscribe, new delegate instances detach the same
        /// handlers, because delegate equality compares the target and the method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                Initialize();

                updateLocalVariables();
                UpdateModuleTextBox();

                textBoxPanel.Visible = false;

                //List subscribers
                msender.NumericValueChanged += new EventHandler(msender_NumericValueChanged);
                AlcCal.CalInputSetup.ModMMAlcCalSetupModeChangedEvent += new EventHandler<OneParamEventArg<MTEnum.ModMMAlcCalSetupMode>>(ModMMAlcCal_SetupModeChangedEvent);
            }
            else
            {
                msender.NumericValueChanged -= new EventHandler(msender_NumericValueChanged);
                AlcCal.CalInputSetup.ModMMAlcCalSetupModeChangedEvent -= new EventHandler<OneParamEventArg<MTEnum.ModMMAlcCalSetupMode>>(ModMMAlcCal_SetupModeChangedEvent);
            }
        }

        /// <summary>
        /// A mode change made on the cal setup elsewhere lands in SetupMode. That setter handles a
        /// call from a non-UI thread through Invoke.
        /// </summary>
        void ModMMAlcCal_SetupModeChangedEvent(object sender, OneParamEventArg<MTEnum.ModMMAlcCalSetupMode> e)
        {
            SetupMode = e.Arg1;
        }
        #endregion

        #region Event Support Methods
        /// <summary>
        /// Returns the plain text form of the value with no further check.
        /// </summary>
        protected string GetFreqValWithFreqBlankingCheck(double dVal)
        {
            return dVal.ToString();
        }

        /// <summary>
        /// Clamps the value into the band. Example: with limits of 50e9 and 75e9, an input of 80e9
        /// gives 75e9, and an input of 10e9 gives 50e9.
        /// </summary>
        private double ValidateFreq(decimal val)
        {
            double aVal = Convert.ToDouble(val);

            if (aVal < minFreq)
                aVal = minFreq;
            else if (aVal > maxFreq)
                aVal = maxFreq;

            return (aVal);
        }

        /// <summary>
        /// Reads the grid's current cell, so there must be one.
        /// </summary>
        private int CurrentCelRowIndex
        {
            get { return tableGrid.CurrentCell.RowIndex; }
        }

        /// <summary>
        /// Handles a value edited in the tool strip. In column 0 the value is clamped to the band
        /// and scaled to a display unit, and the cell gets "number prefix+unit". The list keeps the
        /// clamped base value, and the tool strip is refreshed from the cell text. In column 1 the
        /// cell is rewritten the same way, and the list keeps the unclamped value as a float.
        /// </summary>
        void msender_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent m = (NumericItemEvent)e;
            Terminator.TerminatorPrefix selTerminatorPrefix = Terminator.TerminatorPrefix.IDENTITY;
            decimal dVal = 0;

            if (tableGrid.CurrentCell.ColumnIndex == 0)
            {
                double vVal = ValidateFreq(m.NumericVal);
                dVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(vVal), msender.TerminatorType, out selTerminatorPrefix);
                string strVal = GetFreqValWithFreqBlankingCheck(Convert.ToDouble(dVal)) + " " + Terminator.TerminatorPrefixString[(int)selTerminatorPrefix] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
                tableGrid.CurrentCell.Value = strVal;
                // The write to the list is skipped when the row has no list entry.
                if (portSetupVal.Count > CurrentCelRowIndex)
                {
                    portSetupVal[CurrentCelRowIndex].Freq = vVal;
                }
                UpdateTextBox(strVal, "");
            }
            else
            {
                dVal = UnitConversion.ConvertToCurrentUnit(m.NumericVal, msender.TerminatorType, out selTerminatorPrefix);
                tableGrid.CurrentCell.Value = Convert.ToDouble(dVal).ToString() + " " + Terminator.TerminatorPrefixString[(int)selTerminatorPrefix] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
                if (portSetupVal.Count > CurrentCelRowIndex)
                {
                    portSetupVal[CurrentCelRowIndex].Pwr = Convert.ToSingle(m.NumericVal);
                }
            }
        }

        /// <summary>
        /// Reloads msender from text such as "60 GHz" and hands it back to the tool strip. The unit
        /// part is decoded only when it is present. A parse error is logged, not thrown.
        /// </summary>
        private void UpdateTextBox(String strValue, String strParamValOverride)
        {
            try
            {
                ValueWTerm = strValue.Split(splitter);
                if (ValueWTerm.Length > 1)
                {
                    msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                    msender.TerminatorPrefix = freqTermSel.decodeTerminator(ValueWTerm[1]);
                    if (strParamValOverride.Length > 0)
                        msender.ParamLabelVal = strParamValOverride;
                    textBoxToolStrip1.Controller = msender;
                }
                else if (ValueWTerm.Length == 1)
                {
                    msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                    if (strParamValOverride.Length > 0)
                        msender.ParamLabelVal = strParamValOverride;
                    textBoxToolStrip1.Controller = msender;
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(e.Message);
            }
        }

        /// <summary>
        /// Parses "number unit", scales it to base units, then rounds it to 13 significant digits
        /// through the "0.000000000000E00" format. Example: 1/3 becomes "3.333333333333E-01", which
        /// parses back as 0.3333333333333.
        /// </summary>
        private double ConvertToBaseUnits(string strVal)
        {
            decimal retVal = 0;

            ValueWTerm = strVal.Split(splitter);
            if (ValueWTerm.Length > 0)
                retVal = Convert.ToDecimal(ValueWTerm[0]);

            if (ValueWTerm.Length > 1)
                retVal = UnitConversion.ConvertToMKSUnitRtnDec(freqTermSel.decodeTerminator(ValueWTerm[1]), retVal, Terminator.TerminatorType.FREQUENCY);

            return Convert.ToDouble(retVal.ToString("0.000000000000E00"));
        }

        /// <summary>
        /// Writes the bare number, with no unit text, into the current cell, then converts that
        /// cell text to base units.
        /// </summary>
        void msender_TextChanged(object sender, EventArgs e)
        {
            NumericItemEvent m = (NumericItemEvent)e;
            if (0 == tableGrid.CurrentCell.ColumnIndex)
            {
                tableGrid.CurrentCell.Value = GetFreqValWithFreqBlankingCheck(Convert.ToDouble(m.NumericVal));
            }
            else
            {
                tableGrid.CurrentCell.Value = m.NumericVal.ToString();
            }
            double vv = ConvertToBaseUnits(tableGrid.CurrentCell.Value.ToString());


        }

        /// <summary>
        /// The null check lets this run even when the tool strip does not exist.
        /// </summary>
        protected void EnableTextToolStrip(Boolean bEnable)
        {
            if (textBoxToolStrip1 != null)
            {
                textBoxToolStrip1.Enabled = bEnable;
            }
        }

        /// <summary>
        /// Cells whose text contains "XXXXXX" zero the editor and leave it disabled; the strip is
        /// enabled only while the value is cleared. Any other cell shows the editor panel and sets
        /// msender up for its column.
        /// </summary>
        private void activeTextBoxToolStrip(int RowIndex, int ColIndex)
        {
            if (tableGrid.Rows[RowIndex].Cells[ColIndex].Value != null)
            {
                if (tableGrid.Rows[RowIndex].Cells[ColIndex].Value.ToString().Contains("XXXXXX"))
                {
                    EnableTextToolStrip(true);
                    if (!(null == textBoxToolStrip1))
                    {
                        textBoxToolStrip1.NumericVal = 0;
                    }

                    EnableTextToolStrip(false);
                    return;
                }

                if (!textBoxPanel.Visible) textBoxPanel.Visible = true;
            }
            else
            {
                if (!textBoxPanel.Visible) textBoxPanel.Visible = true;
            }

            if ((tableGrid.Rows[RowIndex].Cells[ColIndex].Value != null))
            {
                if (ColIndex == 0)
                {
                    initilazeTexBoxToolStrip(RowIndex, ColIndex, FreqColumn);
                }
                else
                {
                    initilazeTexBoxToolStripForNumeric(RowIndex, ColIndex, PowerColumn);
                }
            }
        }
        #endregion

        #region Events and helper methods
        /// <summary>
        /// Entering a cell points the shared editor at that cell.
        /// </summary>
        private void tableGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            activeTextBoxToolStrip(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// This handler is wired to port1Sel and port2Sel. It scans all four buttons in order and
        /// takes the first one that is checked.
        /// </summary>
        private void portSel_CheckedChanged(object sender, EventArgs e)
        {
            if (port1Sel.Checked)
            {
                Port = MTEnum.PortNumberEnum.PORT_1;
            }
            else if (port2Sel.Checked)
            {
                Port = MTEnum.PortNumberEnum.PORT_2;
            }
            else if (port3Sel.Checked)
            {
                Port = MTEnum.PortNumberEnum.PORT_3;
            }
            else if (port4Sel.Checked)
            {
                Port = MTEnum.PortNumberEnum.PORT_4;
            }
        }

        /// <summary>
        /// Raised by both leveling radios on a switch. It reads ifSelBtn, so both calls set the
        /// same value.
        /// </summary>
        private void levelingType_CheckedChanged(object sender, EventArgs e)
        {
            if (ifSelBtn.Checked)
            {
                LevelingType = MTEnum.SourceLeveling.IF;
            }
            else
            {
                LevelingType = MTEnum.SourceLeveling.RF;
            }
        }

        /// <summary>
        /// In Default mode, the only requirement is that UpdateModuleTextBox recognised the module,
        /// so the type box is not empty. In Custom mode, each of the first numberOfEntries list
        /// items must already lie inside the band, meaning ValidateFreq leaves it unchanged, and
        /// its power must lie within -500 to 500. A row still at 0 Hz fails whenever the band
        /// starts above 0.
        /// </summary>
        private bool ValidateFreqAndPwr()
        {
            bool result = true;

            if (InDefaultMode())
            {
                result = moduleTypeTxtBox.Text.Length > 0;
            }
            else
            {
                // Requires portSetupVal to hold at least numberOfEntries items.
                for (int ia = 0; ia < numberOfEntries; ia++)
                {
                    if ((double)Convert.ToDecimal(portSetupVal[ia].Freq) != ValidateFreq(Convert.ToDecimal(portSetupVal[ia].Freq)))
                    {
                        result = false;
                        break;
                    }

                    if (portSetupVal[ia].Pwr > 500 || portSetupVal[ia].Pwr < -500)
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pushes the leveling and the mode into the cal setup. Custom mode copies the whole list
        /// into FreqPwrList, which must have at least portSetupVal.Count items. Default mode asks
        /// the setup to build its own entries from pwrToSend, then resizes the table to the count
        /// it produced. Returns true on every path.
        /// </summary>
        private bool updateMT()
        {
            bool retVal = true;

            AlcCal.LevelingType = LevelingType == MTEnum.SourceLeveling.IF ?
                MTEnum.mmWaveAlcSourceLevelingType.IF : MTEnum.mmWaveAlcSourceLevelingType.RF;

            IModMMAlcCalSetup calSetup = AlcCal.CalInputSetup;
            calSetup.Mode = SetupMode;

            if (!InDefaultMode())
            {
                calSetup.NumberOfEntries = numberOfEntries;

                for (int i = 0; i < portSetupVal.Count; i++)
                {
                    calSetup.FreqPwrList[i].SetValues(portSetupVal[i].Freq, portSetupVal[i].Pwr);
                }
            }
            else
            {
                calSetup.SetupDefaultParams(pwrToSend);
                NumberOfEntries = calSetup.NumberOfEntries;
            }
            return retVal;
        }

        /// <summary>
        /// Copies the first numberOfEntries stored entries into the list, then renders each grid
        /// row. The frequency is scaled to a display unit and followed by its encoded unit text,
        /// and the power is written as the raw float. The grid's row count must not exceed the list
        /// length.
        /// </summary>
        private void updateTableEntries()
        {
            for (int i = 0; i < numberOfEntries; i++)
            {
                portSetupVal[i].Freq = AlcCal.CalInputSetup.FreqPwrList[i].Freq;
                portSetupVal[i].Pwr = AlcCal.CalInputSetup.FreqPwrList[i].Pwr;
            }

            Terminator.TerminatorPrefix termPrefix = Terminator.TerminatorPrefix.IDENTITY;

            for (int i = 0; i < tableGrid.RowCount; i++)
            {
                double vVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(portSetupVal[i].Freq),
                Terminator.TerminatorType.FREQUENCY, out termPrefix));

                tableGrid[0, i].Value = GetFreqValWithFreqBlankingCheck(vVal) + " " + freqTermSel.encodeTerminator(termPrefix);
                tableGrid[1, i].Value = portSetupVal[i].Pwr;
            }
        }

        /// <summary>
        /// Chooses the module label and preset power from the band, checking VDI bands before OML
        /// bands. An unlisted band leaves both boxes empty and pwrToSend at 0, which makes
        /// ValidateFreqAndPwr fail in Default mode.
        /// </summary>
        private void UpdateModuleTextBox()
        {
            moduleTypeTxtBox.Text = "";
            modulePwrTxtBox.Text = "";
            pwrToSend = 0;
            if ((ModSetup as IExternalModuleTestBandSetup).IsVDI)
            {
                switch ((ModSetup as IExternalModuleTestBandSetup).VDIBandId)
                {
                    case TestSetConst.VDITestSetBand.BAND_WR15_VDI:
                        moduleTypeTxtBox.Text = "VDI WR15";
                        modulePwrTxtBox.Text = "13.0 dB";
                        pwrToSend = 13;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR12_VDI:
                        moduleTypeTxtBox.Text = "VDI WR12";
                        modulePwrTxtBox.Text = "13.0 dB";
                        pwrToSend = 13;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR10_VDI:
                        moduleTypeTxtBox.Text = "VDI WR10";
                        modulePwrTxtBox.Text = "13.0 dB";
                        pwrToSend = 13;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR8_VDI:
                        moduleTypeTxtBox.Text = "VDI WR8";
                        modulePwrTxtBox.Text = "13.0 dB";
                        pwrToSend = 13;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR6_5_VDI:
                        moduleTypeTxtBox.Text = "VDI WR6.5";
                        modulePwrTxtBox.Text = "13.0 dB";
                        pwrToSend = 13;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR5_1_VDI:
                        moduleTypeTxtBox.Text = "VDI WR5.1";
                        modulePwrTxtBox.Text = "6.0 dB";
                        pwrToSend = 6;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR4_3_VDI:
                        moduleTypeTxtBox.Text = "VDI WR4.3";
                        modulePwrTxtBox.Text = "4.0 dB";
                        pwrToSend = 4;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR3_4_VDI:
                        moduleTypeTxtBox.Text = "VDI WR3.4";
                        modulePwrTxtBox.Text = "1.0 dB";
                        pwrToSend = 1;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR2_2_VDI:
                        moduleTypeTxtBox.Text = "VDI WR2.2";
                        modulePwrTxtBox.Text = "-3.0 dB";
                        pwrToSend = -3;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR1_5_VDI:
                        moduleTypeTxtBox.Text = "VDI WR1.5";
                        modulePwrTxtBox.Text = "-12.0 dB";
                        pwrToSend = -12;
                        break;
                    case TestSetConst.VDITestSetBand.BAND_WR1_0_VDI:
                        moduleTypeTxtBox.Text = "VDI WR1.0";
                        modulePwrTxtBox.Text = "-20.0 dB";
                        pwrToSend = -20;
                        break;
                }
            }
            else if ((ModSetup as IExternalModuleTestBandSetup).IsOML)
            {
                switch ((ModSetup as IExternalModuleTestBandSetup).BandId)
                {
                    case TestSetConst.TestSetBand.BANDID_WR15:
                        moduleTypeTxtBox.Text = "OML WR15";
                        modulePwrTxtBox.Text = "5.0 dB";
                        pwrToSend = 5;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR12:
                        moduleTypeTxtBox.Text = "OML WR12";
                        modulePwrTxtBox.Text = "5.0 dB";
                        pwrToSend = 5;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR12E:
                        moduleTypeTxtBox.Text = "OML WR12E";
                        modulePwrTxtBox.Text = "5.0 dB";
                        pwrToSend = 5;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR10:
                        moduleTypeTxtBox.Text = "OML WR10";
                        modulePwrTxtBox.Text = "0.0 dB";
                        pwrToSend = 0;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR10E:
                        moduleTypeTxtBox.Text = "OML WR10E";
                        modulePwrTxtBox.Text = "0.0 dB";
                        pwrToSend = 0;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR8:
                        moduleTypeTxtBox.Text = "OML WR8";
                        modulePwrTxtBox.Text = "-5.0 dB";
                        pwrToSend = -5;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR6:
                        moduleTypeTxtBox.Text = "OML WR6";
                        modulePwrTxtBox.Text = "-10.0 dB";
                        pwrToSend = -10;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR5:
                        moduleTypeTxtBox.Text = "OML WR5";
                        modulePwrTxtBox.Text = "-15.0 dB";
                        pwrToSend = -15;
                        break;
                    case TestSetConst.TestSetBand.BANDID_WR3:
                        moduleTypeTxtBox.Text = "OML WR3";
                        modulePwrTxtBox.Text = "-20.0 dB";
                        pwrToSend = -20;
                        break;
                }
            }
        }

        /// <summary>
        /// Starts the cal: validate, push the settings, refresh the table, disable the inputs, then
        /// perform. An argument error from PerformCal is shown and the inputs are re-enabled. A
        /// system error anywhere here is logged. SendCommit is set on every exit.
        /// </summary>
        protected override void startCal()
        {
            try
            {
                if (ValidateFreqAndPwr())
                {
                    if (updateMT())
                    {
                        // Runs after updateMT, so in Default mode the grid shows the entries that
                        // SetupDefaultParams generated.
                        updateTableEntries();

                        try
                        {
                            UpdateEnabledForm(false);
                            HardwareCal.ModularMMIFLevelingAlcCal.PerformCal(port, srcLevelingType);
                        }
                        catch (VNAArgumentException vnaEx)
                        {
                            DialogResult result = MessageBox.Show(this, vnaEx.Message, vnaEx.ParamName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UpdateEnabledForm(true);
                        }
                    }
                }
                else
                {
                    // The failure message depends on the mode, because each mode validates
                    // something different.
                    if (InDefaultMode())
                    {
                        DialogResult result = MessageBox.Show(this, "No module connected. Please connect a module.", "Module Not Connected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(this, "Invalid entries.  Please ensure that all entries are entered appropriately.", "Invalid Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (VNASystemException vnaSysEx)
            {
                WriteErrorToEventLog("Error When Trigger mmWave ALC Cal.", vnaSysEx);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

        /// <summary>
        /// The guard also blocks nested calls. When NumberOfEntries resets the spinner after the
        /// user declines a deletion, no second pass starts.
        /// </summary>
        private void numberOfEntriesPE_ValueChanged(object sender, EventArgs e)
        {
            //Do nothing when initializing
            if (inUpdate == false)
            {
                inUpdate = true;
                NumberOfEntries = Convert.ToInt32(numberOfEntriesPE.Value);
                inUpdate = false;
            }
        }

        /// <summary>
        /// Enables or disables the table, the editor, the entry count, the port and the leveling
        /// inputs together while a cal runs.
        /// </summary>
        protected override void UpdateEnabledForm(bool val)
        {
            try
            {
                textBoxPanel.Enabled = val;
                tablePanel.Enabled = val;
                numberOfEntriesGrpBox.Enabled = val;
                portSelectionGrpBox.Enabled = val;
                sourceLevelingGrpBox.Enabled = val;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error when trying to UpdateEnabledForm of ModularMMAlcCalDlg.", ex);
            }
        }

        /// <summary>
        /// A segment sweep forces Custom mode. The Default radio is disabled and Custom is checked,
        /// which runs through SetupMode_CheckedChanged and SetupMode before visibility is set here.
        /// The Default layout shows only the module box; the Custom layout shows the table, the
        /// editor and the entry count.
        /// </summary>
        private void UpdateDialogOptions(bool isDefault)
        {
            if (SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.SweepType == MTEnum.SweepTypeEnum.Segment)
            {
                defaultSelBtn.Enabled = false;
                customSelBtn.Checked = true;
                isDefault = false;
            }
            else
            {
                defaultSelBtn.Enabled = true;
            }

            moduleSelGrpBox.Visible = isDefault;
            textBoxToolStrip1.Visible = !isDefault;
            tableGrid.Visible = !isDefault;
            numberOfEntriesGrpBox.Visible = !isDefault;
        }

        /// <summary>
        /// Raised by both mode radios on each switch. It reads defaultSelBtn, so the second call
        /// sets the same mode and the SetupMode setter ignores it.
        /// </summary>
        private void SetupMode_CheckedChanged(object sender, EventArgs e)
        {
            if (defaultSelBtn.Checked)
            {
                SetupMode = MTEnum.ModMMAlcCalSetupMode.Default;
            }
            else
            {
                SetupMode = MTEnum.ModMMAlcCalSetupMode.Custom;
            }
        }
    }
}
