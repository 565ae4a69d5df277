/*
 * A Windows Forms control that edits one pulse generator's settings. A mode radio group picks
 * either a grid of delay/width rows (one row per pulse, up to four) or a burst panel of four
 * numeric boxes. Subscribe copies an IPulseGenerator into the four-entry setupVal list, the grid
 * text and the burst boxes, then checks every pulse against the PRI. Grid edits arrive through
 * NumericValueChanged from the shared editor held in msender, which must be set through GridSender
 * first; each edit rewrites the cell, stores seconds back into setupVal, refreshes the duty cycle
 * and reruns the PRI checks. The host learns of changes through the public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.Events;
using SolriFen.Properties;
using IPulseGenerator = AC_MiddleTierPublic.IPulseGenerator;

namespace SolriFen.TablesDialogsComponents
{
    public class PulseGeneratorSetup : UserControl, IPulseGeneratorSetup  
    {
        /// <summary>
        /// Raised from textBoxNumeric_Enter with the burst box that got focus as the sender, so the
        /// handler can tell which box is active.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>> NumericItemClicked;
        /// <summary>
        /// Every raise in this control passes true: on a mode change, a polarity toggle, and
        /// entering the row-number column.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> HideTextBoxEvent;
        /// <summary>
        /// Raised when a Delay or Width cell is entered, after msender has been loaded with that
        /// cell's value and limits.
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>> DataGridNumericItemClicked;
        public event EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, string>> NameChangeEvent;
        public event EventHandler<TwoParamEventArgs<MTEnum.PulseGeneratorName, bool>> EnablePulseGeneratorEvent;
        public event EventHandler<OneParamEventArg<MTEnum.PulseGeneratorName>> UpdateGraphEvent;

        /// <summary>
        /// The setter replaces the object built in the constructor; updateBurstInfo writes into
        /// whichever object is held here at that moment.
        /// </summary>
        public IPulseGeneratorBurstSetupVal BurstSetupVal
        {
            get
            {
                return burstSetupVal;
            }
            set
            {
                burstSetupVal = value;
            }
        }
        /// <summary>
        /// The setter acts only on a changed value, then revalidates the rows and recomputes the
        /// duty cycle; assigning the current value does nothing.
        /// </summary>
        public double Pri
        {
            get
            {
                return pri;
            }
            set
            {
                if (value != pri)
                {
                    pri = value;
                    ValidatePRIVal();
                    CalculateDutyCycle();
                }
            }
        }
        /// <summary>
        /// Hidden from the designer. It exposes the same list the grid code indexes, so a
        /// replacement list must hold at least four entries: updateLocalVar and the Check methods
        /// read indexes 0 to 3.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IPulseGeneratorSetupVal> PulseInfo  
        {
        	set
        	{
        	   setupVal = value;
        	}
            get
            {
                return setupVal;
            }
        }
        /// <summary>
        /// The numeric editor shared with the host, which fills it from grid cells and pushes edits
        /// back; it is assigned only through GridSender.
        /// </summary>
        private NumericRMenuItem msender = null;
        /// <summary>
        /// Starts as livePulse, so the first GeneratorMode assignment to livePulse is skipped by
        /// the setter's change test; updateLocalVar calls SetMode directly to cover that.
        /// </summary>
        private MTEnum.PulseGeneratorMode mode = MTEnum.PulseGeneratorMode.livePulse;
        private MTEnum.PulseGeneratorName gName = MTEnum.PulseGeneratorName.PG1;
        
        /// <summary>
        /// The burst box that last received focus; it stays null until one is entered.
        /// </summary>
        public TextBoxNumeric MActiveTextBox { get { return mActiveTextBox; } }
        TextBoxNumeric mActiveTextBox = null;
        /// <summary>
        /// Scratch buffer shared by several methods for splitting cell text such as "2.5
        /// &lt;prefix&gt;&lt;unit&gt;" at the single space into number and unit parts.
        /// </summary>
        string[] ValueWTerm = new string[2];
        char splitter = ' ';

        /// <summary>
        /// Converts between a terminator prefix and its text form, both when building cell text and
        /// when parsing it back.
        /// </summary>
        TimeTerminatorSel timeTermSel = new TimeTerminatorSel();
        List<IPulseGeneratorSetupVal> setupVal = null;
        IPulseGeneratorBurstSetupVal burstSetupVal = null;

        /// <summary>
        /// PRI in seconds; every row Total and the duty cycle are compared against this value.
        /// </summary>
        double pri = 1.0;
        /// <summary>
        /// Column 0 holds row numbers, so only columns 1 and 2 carry editable values.
        /// </summary>
        int DelayCol = 1;
        int WidthCol = 2;
        /// <summary>
        /// Cleared at the start of each ValidatePRIVal and set by any failing row check; read
        /// through ErrorFound.
        /// </summary>
        bool errorFound = false;
        /// <summary>
        /// Guards populateGrid against re-entry while the row count is being changed.
        /// </summary>
        private bool inUpdateGridEntries = false;
        private int numberOfEntries = 1;

        public NumericRMenuItem GridSender
        {
            set
            {
                msender = value;
            }
            get
            {
                return msender;
            }
        }



        #region Singlet
        #endregion

        #region Doublet
        #endregion

        #region Triplet
        #endregion

        #region Quadruplet

        #endregion

        #region Burst

        #endregion

        #region Toolstrip time

        //Update the button values for burst panel
        //With descriptive labels & values
        void updateButtonNumeric(TextBoxNumeric btn, double val)
        {

            // Seconds-type boxes go through the pulse-specific conversion that also picks the
            // decimal places; other types, such as the burst count box, use the plain conversion.
            // The returned prefix is stored with the value so the box shows the scaled number with
            // the matching prefix.
            Terminator.TerminatorPrefix tp = Terminator.TerminatorPrefix.none;
            decimal tmpVal = 0;
            if (btn.TerminatorType == Terminator.TerminatorType.Second)
            {
                tmpVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(Convert.ToDecimal(val), btn.TerminatorType, out tp);

            }
            else
            {
                tmpVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val), btn.TerminatorType, out tp);
            }
            btn.TerminatorPrefix = tp;
            btn.DecimalVal = tmpVal;
        }

    	#endregion

        #region Public Area

        /// <summary>
        /// The order of steps matters: setupVal is filled before the mode is applied, because
        /// SetMode can grow the grid and InitializeGrid then reads setupVal for the new rows.
        /// </summary>
        private void updateLocalVar(IPulseGenerator pg, double pr)
        {
            // The field is written directly and not through Pri, so the later ValidatePRIVal(pr)
            // call sees no change in its setter; the explicit validation inside that overload is
            // what makes the checks run.
            pri = pr;
            // Setting the check box raises its CheckedChanged handler when the value changes, so
            // loading a generator can itself raise EnablePulseGeneratorEvent.
            EnablePulseGenerator = pg.IsEnable;
            PulseGeneratorName = pg.Label;
            invertPolarityCheckBox.Checked = pg.IsInvertedPolarity;
            // Exactly four pulse entries are copied whatever the mode is, so pg.PulseInfo must
            // hold at least four.
            for (int ii = 0; ii < 4; ii++)
            {
                setupVal[ii].Delay = pg.PulseInfo[ii].Delay;
                setupVal[ii].Width = pg.PulseInfo[ii].Width;
            }

            Terminator.TerminatorPrefix tp = Terminator.TerminatorPrefix.none;
            // The GeneratorMode setter ignores an unchanged mode; the else branch still runs
            // SetMode so the radio buttons, panels and row count match the loaded generator.
            if (GeneratorMode != pg.Mode) GeneratorMode = pg.Mode;
            else SetMode(pg.Mode);
            decimal tmpVal = 0;
            string tmpStringVal = "";
            // Overwrites each visible row with the pulse-specific formatting, replacing any text
            // InitializeGrid wrote. The number and the unit text are joined by one space, which
            // the splitter-based parsing elsewhere depends on.
            for (int ii = 0; ii < tableGrid.RowCount; ii++)
            {
                tableGrid[0, ii].Value = (ii + 1).ToString();
                tmpVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(Convert.ToDecimal(setupVal[ii].Width), Terminator.TerminatorType.Second, out tp);
                // Going through double drops trailing decimal zeros, so a converted 2.500 is
                // written as "2.5" followed by a space and the prefix and unit text.
                tmpStringVal = Convert.ToDouble(tmpVal).ToString() + " " + Terminator.TerminatorPrefixString[(int)tp] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.Second];
                tableGrid[WidthCol, ii].Value = tmpStringVal;
                tmpVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(Convert.ToDecimal(setupVal[ii].Delay), Terminator.TerminatorType.Second, out tp);
                tmpStringVal = Convert.ToDouble(tmpVal).ToString() + " " + Terminator.TerminatorPrefixString[(int)tp] + Terminator.TerminatorTypeString[(int)Terminator.TerminatorType.Second];
                tableGrid[DelayCol, ii].Value = tmpStringVal;
            }
            // Computed after the rows are loaded because it reads setupVal[0].Width.
            CalculateDutyCycle();
            updateBurstInfo(pg, pr);
            // Clears any highlighted cell and resets the tracked row and column, so no stale
            // selection carries over from the previous generator.
            SetAllCellToNonSelected();
	        this.Invalidate();
            ValidatePRIVal(pr);
        }

        public void SetAllCellToNonSelected()
        {
            // Only the Delay and Width columns are deselected; the row-number column is left as it
            // is.
            for (Int32 ii = 0; ii < tableGrid.RowCount; ii++)
            {
                tableGrid[DelayCol, ii].Selected = false;
                tableGrid[WidthCol, ii].Selected = false;
            }
            ResetActiveCellRowAndCol();
        }

        /// <summary>
        /// Copies the four burst values into BurstSetupVal, shows each in its box, and then passes
        /// the PRI to BurstSetupVal.Validate. The count box has terminator type none, so
        /// updateButtonNumeric sends it through the plain conversion.
        /// </summary>
        private void updateBurstInfo(IPulseGenerator pg, double pr)
        {
            //updates burst info
            BurstSetupVal.Delay = pg.BurstSetup.Delay;
            BurstSetupVal.Num = pg.BurstSetup.NumberOfBursts;
            BurstSetupVal.Period = pg.BurstSetup.Period;
            BurstSetupVal.Width = pg.BurstSetup.Width;

            updateButtonNumeric(burstDelayPE, BurstSetupVal.Delay);
            updateButtonNumeric(burstNumPE, BurstSetupVal.Num);
            updateButtonNumeric(burstPeriodPE, BurstSetupVal.Period);
            updateButtonNumeric(burstWidthPE, BurstSetupVal.Width);
            BurstSetupVal.Validate(pr);
        }

        // This is for subscribing to event of a pulse generator upon tab index changed
        public void Subscribe(bool subscribe,IPulseGenerator gen, double pr)
        {
            // Passing false does nothing, so unsubscribing leaves the control showing the last
            // generator loaded.
            if (subscribe)
            {
                updateLocalVar(gen, pr);
            }
        }

        /// <summary>
        /// This is the grid's current cell, which NumericValueChanged uses to decide which column
        /// and row an edit goes to.
        /// </summary>
        public DataGridViewCell ActiveCell
        {
            get { return  tableGrid.CurrentCell; }

        }
        #endregion // End Public Area

        #region Validation

        /// <summary>
        /// Sets Pri and then validates explicitly, so the checks run even when the value is
        /// unchanged and the setter skips its own validation.
        /// </summary>
        public void ValidatePRIVal(double priInSec)
        {
            Pri = priInSec;
            ValidatePRIVal();
        }
        /// <summary>
        /// Each mode checks its own rows and every lower row. livePulse matches no case, so it only
        /// clears errorFound, and row error texts left from an earlier mode stay as they were.
        /// </summary>
        private void ValidatePRIVal()
        {
            string errorText = "Outside of PRI range";
            errorFound = false;
           switch(mode)
           {
               case MTEnum.PulseGeneratorMode.singlet:
                    CheckSinglet(errorText);
                    break;
               case MTEnum.PulseGeneratorMode.doublet:
                    CheckDoublet(errorText);
                    break;
               case MTEnum.PulseGeneratorMode.triplet:
                    CheckTriplet(errorText);
                    break;
               case MTEnum.PulseGeneratorMode.quadruplet:
                       CheckQuad(errorText);
                    break;
           }
        }

        /// <summary>
        /// The checks are chained: CheckQuad calls CheckTriplet, which calls CheckDoublet, which
        /// calls CheckSinglet, so rows 0 to 3 are checked in order and each row gets its own error
        /// text. A row fails if its Total (which the messages call width plus delay) exceeds the
        /// PRI; otherwise it fails if it does not start at least 5 ns after the previous row ends.
        /// </summary>
        private void CheckQuad(string errorText)
        {
            CheckTriplet(errorText);
            if (setupVal[3].Total > Pri)
            {
                tableGrid.Rows[3].ErrorText = "Width4+Delay4 must be less than PRI.";
                errorFound = true;
            }
            else
            {
               // Example: row 2 with delay 1 µs and width 2 µs ends at 3 µs, so row 3 passes with
               // a delay of 3.01 µs and fails with a delay of 3.0 µs.
               if (setupVal[2].Total + 5e-9 > setupVal[3].Delay)
                {
                    tableGrid.Rows[3].ErrorText = "Delay4 must be greater than Width3+Delay3+5ns.";
                    errorFound = true;
                }
                else tableGrid.Rows[3].ErrorText="";
                
            }
        }
        /// <summary>
        /// Adds the row-2 checks after the row-0 and row-1 checks done by CheckDoublet.
        /// </summary>
        private void CheckTriplet(string errorText)
        {
            CheckDoublet(errorText);
            if (setupVal[2].Total > Pri)
            {
                tableGrid.Rows[2].ErrorText=  "Width3+Delay3 must be less than PRI.";
                errorFound = true;
            }
            else
            {
                if (setupVal[1].Total + 5e-9 > setupVal[2].Delay)
                {
                    tableGrid.Rows[2].ErrorText = "Delay3 must be greater than Width2+Delay2+5ns.";
                    errorFound = true;
                }
                else tableGrid.Rows[2].ErrorText = "";
            }
            
        }

        /// <summary>
        /// Row 1 is checked only after CheckSinglet has set the row-0 error text.
        /// </summary>
        private void CheckDoublet(string errorText)
        {
          CheckSinglet(errorText);
            if (setupVal[1].Total > Pri)
            {
                tableGrid.Rows[1].ErrorText = "Width2+Delay2 must be less than PRI.";
                errorFound = true;
            }
            else
            {
                if (setupVal[0].Total + 5e-9 > setupVal[1].Delay)
                {
                    tableGrid.Rows[1].ErrorText = "Delay2 must be greater than Width1+Delay1+5ns.";
                    errorFound = true;
                }
                else tableGrid.Rows[1].ErrorText = "";
            }
            
        }

        /// <summary>
        /// Row 0 has no earlier pulse, so only the PRI limit applies to it.
        /// </summary>
        private void CheckSinglet(string errorText)
        {
            if (setupVal[0].Total > Pri)
            {
                tableGrid.Rows[0].ErrorText = "Singlet delay and width must be less than PRI.";
                errorFound = true;
            }
            else
            {
                tableGrid.Rows[0].ErrorText = "";
            }
        }
      
        /// <summary>
        /// Only row 0's width counts toward the duty cycle: width / PRI × 100, formatted with five
        /// decimals, then trailing zeros and any bare dot removed. Example: width 1 µs and PRI 1 ms
        /// give 0.1, then "0.10000", then "0.1%". Width equal to PRI gives "100.00000", then
        /// "100.", then "100%". The decimal point keeps TrimEnd from stripping integer zeros. When
        /// PRI is 0 or less, the text is left unchanged.
        /// </summary>
        private void CalculateDutyCycle()
        {
            if (pri > 0.0)
            {
                double tmpDC = (setupVal[0].Width / pri) * 100.0;
                System.Globalization.NumberFormatInfo numformat = new System.Globalization.NumberFormatInfo();
                numformat.NumberDecimalDigits = 5;
                string strVal = tmpDC.ToString("N",numformat);
                strVal = strVal.TrimEnd(new Char[] { '0' });
                if (strVal.EndsWith(".")) strVal = strVal.Trim(new Char[] { '.' });
                DutyCycle = strVal+"%";
            }
        }


        /// <summary>
        /// Handles a value pushed from the shared editor. The number is converted to a display
        /// prefix, written into the current cell, stored back in seconds in setupVal, and echoed to
        /// msender through UpdateTextBox. Width passes two extra arguments (5e-9 and 0.25) that the
        /// delay conversion does not pass. Edits to column 0 are ignored.
        /// </summary>
        public void NumericValueChanged(NumericItemEvent args)
        {
            Terminator.TerminatorPrefix tp = Terminator.TerminatorPrefix.none;
            decimal tmpVal = 0;
            if (ActiveCell.ColumnIndex > 0)
            {
                string strVal = "";
                if (tableGrid.CurrentCell.ColumnIndex == WidthCol)
                {
                    tmpVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(args.NumericVal, msender.TerminatorType, out tp, 5e-9, 0.25);
                    strVal = Convert.ToDouble(tmpVal) + " " + Terminator.TerminatorPrefixString[(int)tp] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
                    tableGrid.CurrentCell.Value = strVal;
                    // Skips the store-back when the row index is beyond the list, although the
                    // cell text has already been updated.
                    if (setupVal.Count > CurrentCelRowIndex) setupVal[CurrentCelRowIndex].Width = (double)UnitConversion.ConvertToMKSUnit(Convert.ToDouble(tmpVal), Terminator.TerminatorType.Second, tp);

                    UpdateTextBox(strVal, "");
                }
                else if (tableGrid.CurrentCell.ColumnIndex == DelayCol)
                {
                    tmpVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(args.NumericVal, msender.TerminatorType, out tp);
                    strVal = Convert.ToDouble(tmpVal)+ " " + Terminator.TerminatorPrefixString[(int)tp] + Terminator.TerminatorTypeString[(int)msender.TerminatorType];
                    tableGrid.CurrentCell.Value = strVal;
                    if (setupVal.Count > CurrentCelRowIndex) setupVal[CurrentCelRowIndex].Delay = (double)UnitConversion.ConvertToMKSUnit(Convert.ToDouble(tmpVal), Terminator.TerminatorType.Second, tp);
                    UpdateTextBox(strVal, "");
                }
              
                // Only row 0 feeds the duty cycle, so other rows skip the recalculation.
                if (tableGrid.CurrentCell.RowIndex == 0)
                {
                    CalculateDutyCycle();
                }
                // Validation runs after every edit, so the row error texts always reflect the
                // latest value.
                ValidatePRIVal();
            }
        }

        //Update input textbox value
        private void UpdateTextBox(string strValue, string strParamValOverride)
        {
            // Splits "number prefix" text. Two parts set both the number and the decoded prefix on
            // msender; one part sets only the number. Any exception, such as a number
            // Convert.ToDecimal cannot parse, is caught and ignored, leaving msender with whatever
            // was set before the failure.
            try
            {
                ValueWTerm = strValue.Split(new Char[] { splitter });
                string tmpLabel = msender.ParamLabelVal;
                if (ValueWTerm.Length > 1)
                {
                    msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                    msender.TerminatorPrefix = timeTermSel.decodeTerminator(ValueWTerm[1]);
                }
                else if (ValueWTerm.Length == 1)
                {
                    msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
                }
                // The label is captured before the updates and written back after them, so msender
                // ends with the same label it started with.
                msender.ParamLabelVal = tmpLabel;
            }
            catch (Exception)
            {

            }

        }
        //Initialize Default Table Grid
        private void InitializeGrid()
        {
            // Rebuilds every row from setupVal using the plain unit conversion and
            // encodeTerminator text. It runs whenever NumberOfEntries changes the row count, so
            // rows that already existed are rewritten too. Row numbers are stored here as int,
            // while updateLocalVar stores them as strings.
            Terminator.TerminatorPrefix tp = Terminator.TerminatorPrefix.none;
            for (int ii = 0; ii < tableGrid.RowCount; ii++)
            {
                double tmpVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(setupVal[ii].Width), Terminator.TerminatorType.Second, out tp));
                tableGrid[0, ii].Value = ii + 1;
                tableGrid[WidthCol, ii].Value = tmpVal.ToString() + " " + timeTermSel.encodeTerminator(tp);
                tmpVal = Convert.ToDouble(UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(setupVal[ii].Delay), Terminator.TerminatorType.Second, out tp));
                tableGrid[DelayCol, ii].Value = tmpVal.ToString() + " " + timeTermSel.encodeTerminator(tp);

            }
        }

        #endregion // End Validation

        #region PrivateArea
        private bool insideModCheckedChanged = false;
        public bool ErrorFound { get { return errorFound; } }
        private int activeCellRowIndex = 0;
        private int activeCellColIndex = 0;

        /// <summary>
        /// InitializeComponent must run first: the column objects and burstErrorNote used below are
        /// created there.
        /// </summary>
        public PulseGeneratorSetup()
        {
            InitializeComponent();
            // Overrides the minimum of 1 that InitializeComponent gives both columns;
            // AssignCommonValuestoControl passes these limits on to the editor.
            DelayColumn.MinimumVal = 0;
            WidthColumn.MinimumVal = 0;
            // Four entries are created up front so indexes 0 to 3 are valid for validation and the
            // grid code before any generator is loaded.
            setupVal = new List<IPulseGeneratorSetupVal>();
            for (int ii = 0; ii < 4; ii++)
            {
                PulseGeneratorSetupVal pgsTmp = new PulseGeneratorSetupVal(1.0, 1.0);
                setupVal.Add(pgsTmp);
            }

            burstSetupVal = new PulseGeneratorBurstSetupVal(0.0, 1.0e-6, 1.0, burstErrorNote, 1);
        }

        /// <summary>
        /// Reads and writes the count box directly, without touching BurstSetupVal.
        /// </summary>
        public Decimal NumberOfBurst
        {
            get { return burstNumPE.DecimalVal; }
            set { burstNumPE.DecimalVal = value; }
        }

        #region Data

        /// <summary>
        /// The setter also relabels the caption. For example, PG1 gives "PG1 Label:".
        /// </summary>
        public MTEnum.PulseGeneratorName GeneratorName
        {
            get { return gName; }
            set
            {
                gName = value;
                generatorLabelLO.Text = gName.ToString() + " Label:";

            }
        }

        public bool EnablePulseGenerator
        {
            get { return enablePGCheckBox.Checked; }
            set { enablePGCheckBox.Checked = value; }
        }

        public bool InvertedPolarity
        {
            get { return invertPolarityCheckBox.Checked; }
            set { invertPolarityCheckBox.Checked = value; }
        }
        /// <summary>
        /// Write-only: the duty-cycle text is set only through CalculateDutyCycle.
        /// </summary>
        private string DutyCycle
        {
            set { dutyCycleVal.Text = value; }
        }

        public string PulseGeneratorName
        {
            get { return name.Text; }
            set
            {
                name.Text = value;
            }
        }

        #endregion //Data

        #region Initializations

        /// <summary>
        /// Checks the matching radio button when it is not already checked, which raises
        /// modeSel_CheckedChanged. It toggles the grid and burst panels and passes the row count to
        /// populateGrid: 1 for singlet and burst, and 2, 3 or 4 for the multi-pulse modes. An
        /// unmatched mode leaves ii at 0, which empties the grid.
        /// </summary>
        private void SetMode(MTEnum.PulseGeneratorMode mode)
        {
            int ii = 0;
            switch (mode)
            {

                case MTEnum.PulseGeneratorMode.singlet:
                    if (!singletSel.Checked) singletSel.Checked = true;
                    tableGridPanel.Visible = true;
                    burstPanel.Visible = false;
                    dutyCycle.Visible = true;
                    delayInfoIcon.Visible = false;
                    ii = 1;
                    break;
                // Burst mode leaves delayInfoIcon's visibility as it was, since the grid panel
                // holding the icon is hidden anyway.
                case MTEnum.PulseGeneratorMode.livePulse:
                    if (!burstSel.Checked) burstSel.Checked = true;
                    tableGridPanel.Visible = false;
                    burstPanel.Visible = true;
                    ii = 1;
                    dutyCycle.Visible = false;


                    break;
                case MTEnum.PulseGeneratorMode.doublet:
                    if (!doubletSel.Checked) doubletSel.Checked = true;
                    tableGridPanel.Visible = true;
                    burstPanel.Visible = false;
                    ii = 2;
                    dutyCycle.Visible = false;
                    delayInfoIcon.Visible = true;
                    break;
                case MTEnum.PulseGeneratorMode.triplet:
                    if (!tripletSel.Checked) tripletSel.Checked = true;
                    tableGridPanel.Visible = true;
                    burstPanel.Visible = false;
                    ii = 3;
                    dutyCycle.Visible = false;
                    delayInfoIcon.Visible = true;

                    break;
                case MTEnum.PulseGeneratorMode.quadruplet:
                    if (!quadrupletSel.Checked) quadrupletSel.Checked = true;
                    tableGridPanel.Visible = true;
                    burstPanel.Visible = false;
                    ii = 4;
                    dutyCycle.Visible = false;
                    delayInfoIcon.Visible = true;
                    break;
                default:
                    break;

            }
            populateGrid(ii);
        }

        /// <summary>
        /// While the flag is set, a nested call does nothing, so a row-count change started from
        /// within another change is dropped.
        /// </summary>
        private void populateGrid(int entries)
        {
            if (!inUpdateGridEntries)
            {
                inUpdateGridEntries = true;
                NumberOfEntries = entries;
                inUpdateGridEntries = false;
            }
        }

        /// <summary>
        /// Setting the same count does nothing. A different count resizes the grid and rewrites all
        /// rows from setupVal. Example: moving from doublet to triplet goes from 2 rows to 3, and
        /// all three are redrawn.
        /// </summary>
        private int NumberOfEntries
        {
            get
            {
                return numberOfEntries;
            }
            set
            {
                numberOfEntries = value;
                if (tableGrid.RowCount != numberOfEntries)
                {
                    tableGrid.RowCount = numberOfEntries;
                    InitializeGrid();
                }
            }
        }

        /// <summary>
        /// Stores the mode before SetMode runs, so the radio-button handler that SetMode triggers
        /// reads the new mode and sees no change to apply.
        /// </summary>
        public MTEnum.PulseGeneratorMode GeneratorMode
        {
            get { return mode; }
            set
            {
                if (mode != value)
                {
                    mode = value;
                    SetMode(value);
                    SetAllCellToNonSelected();
                    ValidatePRIVal();
                }
            }
        }
        #endregion //Initializaitons

        #region GUI event handlers

        //When label name is clicked
        //update label name 
        private void name_Click(object sender, EventArgs e)
        {
            
            // Opens a modal dialog pre-filled with the current name. The dialog result is not
            // checked; the returned text is used as is.
            EditTextBoxDlg nameSetup = new EditTextBoxDlg("Edit Pulse Generator Name", "Enter name to use.  Maximum of 8 characters allowed.  Select OK when done.", name.Text);
            nameSetup.ShowDialog();
            string nameLabel = nameSetup.TextValue;
            // An empty entry shows an error and keeps the old name. An entry over 8 characters is
            // cut, so "PulseGen12" becomes "PulseGen".
            if (nameSetup.TextValue.Length < 1)
            {
                DialogResult res = MessageBox.Show(this,"Label must contain one or more characters.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                nameLabel = name.Text;
            }
            else if (nameSetup.TextValue.Length > 8) nameLabel = nameSetup.TextValue.Substring(0, 8);
            name.Text = nameLabel;

            // Raised in every case, including when the old name was kept.
            if (NameChangeEvent != null)
            {
                NameChangeEvent(this, new TwoParamEventArgs<MTEnum.PulseGeneratorName, string>(GeneratorName, PulseGeneratorName));
            }
        }

        /// <summary>
        /// A radio button raises this both when it is checked and when it is unchecked, so only the
        /// checked sender changes the mode. The flag stops the nested events caused by SetMode from
        /// running this body again. The mode is chosen by control name, so renaming a radio button
        /// breaks its case.
        /// </summary>
        private void modeSel_CheckedChanged(object sender, EventArgs e)
        {
            MTEnum.PulseGeneratorMode m = GeneratorMode;
            if (!insideModCheckedChanged)
            {
                // Runs even for the unchecking event, before the checked test.
                ResetActiveCellRowAndCol();
                insideModCheckedChanged = true;
                RadioButton tmpRButton = (RadioButton)sender;
                if (tmpRButton.Checked)
                {
                    switch (tmpRButton.Name)
                    {
                        case "singletSel":
                            if (singletSel.Checked) m = MTEnum.PulseGeneratorMode.singlet;
                            break;
                        case "doubletSel":
                            if (doubletSel.Checked) m = MTEnum.PulseGeneratorMode.doublet;
                            break;
                        case "tripletSel":
                            if (tripletSel.Checked) m = MTEnum.PulseGeneratorMode.triplet;
                            break;
                        case "quadrupletSel":
                            if (quadrupletSel.Checked) m = MTEnum.PulseGeneratorMode.quadruplet;
                            break;
                        case "burstSel":
                            if (burstSel.Checked) m = MTEnum.PulseGeneratorMode.livePulse;
                            break;
                    }

                    // The GeneratorMode setter ignores an unchanged mode, but the hide and graph
                    // events below are raised anyway.
                    GeneratorMode = m;
                    if (HideTextBoxEvent != null)
                    {
                        HideTextBoxEvent(this, new OneParamEventArg<bool>(true));
                    }
                    if (UpdateGraphEvent != null)
                    {
                        UpdateGraphEvent(this, new OneParamEventArg<MTEnum.PulseGeneratorName>(GeneratorName));
                    }
                
                    
                }
                insideModCheckedChanged = false;
            }
        }


        /// <summary>
        /// Sets both tracked indexes back to row 0, column 0.
        /// </summary>
        private void ResetActiveCellRowAndCol()
        {
            ActiveCellColIndex = 0;
            ActiveCellRowIndex = 0;
        }
        private int ActiveCellRowIndex
        {
            get
            {
                return activeCellRowIndex;
            }
            set
            {
                activeCellRowIndex = value;
            }
        }


        private int ActiveCellColIndex
        {
            get
            {
                return activeCellColIndex;
            }
            set
            {
                activeCellColIndex = value;
            }
        }

        /// <summary>
        /// Reads the grid's current cell directly, unlike the tracked ActiveCellRowIndex.
        /// </summary>
        private int CurrentCelRowIndex
        {
            get { return tableGrid.CurrentCell.RowIndex; }
        }

        #region TableGrid Area

        /// <summary>
        /// Entering column 0 asks the host to hide its editor. Entering a value column first loads
        /// msender with that cell's value. The tracked indexes change only if
        /// DataGridNumericItemClicked has a subscriber.
        /// </summary>
        private void tableGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                //update active cellRowIndex
                ActiveCellRowIndex = e.RowIndex;
                ActiveCellColIndex = e.ColumnIndex;
                if (HideTextBoxEvent != null)
                {
                    HideTextBoxEvent(this, new OneParamEventArg<bool>(true));
                }
            }
            else if (e.ColumnIndex > 0)
            {
                activeTextBoxToolStrip(e.RowIndex, e.ColumnIndex);
                if (DataGridNumericItemClicked != null)
                {
                    ActiveCellRowIndex = e.RowIndex;
                    ActiveCellColIndex = e.ColumnIndex;
                    DataGridNumericItemClicked(this, new OneParamEventArg<MTEnum.PulseGeneratorName>(GeneratorName));
                }
            }

        }


        /// <summary>
        /// Cells with no value are skipped, so msender keeps its previous contents.
        /// </summary>
        private void activeTextBoxToolStrip(int RowIndex, int ColIndex)
        {
            if (tableGrid.Rows[RowIndex].Cells[ColIndex].Value != null)
            {

                if (ColIndex == WidthCol)
                {

                    initilazeTextBoxToolStripForNumeric(RowIndex, ColIndex, WidthColumn);
                }
                else if (ColIndex == DelayCol)
                {
                    initilazeTextBoxToolStripForNumeric(RowIndex, ColIndex, DelayColumn);
                }
            }

        }

        /// <summary>
        /// Copies the column's limits and increments into msender and uses the column header
        /// ("Delay" or "Width") as the editor's label.
        /// </summary>
        private void AssignCommonValuestoControl(int RowIndex, int ColIndex, CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            msender.MaximumVal = customDataGridViewTextBoxColumn.MaximumVal;
            msender.MinimumVal = customDataGridViewTextBoxColumn.MinimumVal;
            msender.SmallIncrement = customDataGridViewTextBoxColumn.SmallIncrement;
            msender.LargeIncrement = customDataGridViewTextBoxColumn.LargeIncrement;
            msender.ParamLabelVal = tableGrid.Columns[ColIndex].HeaderText;
        }
        //InitializeTextBoxForNumeric
        private void initilazeTextBoxToolStripForNumeric(int RowIndex, int ColIndex,  CustomDataGridViewTextBoxColumn customDataGridViewTextBoxColumn)
        {
            
            // Cell text must hold a space-separated unit part, because index 1 of the split is
            // read without a length check.
            msender.TerminatorType = Terminator.TerminatorType.Second;
            ValueWTerm = tableGrid.Rows[RowIndex].Cells[ColIndex].Value.ToString().Split(new Char[] { splitter });
            msender.NumericVal = Convert.ToDecimal(ValueWTerm[0]);
            msender.TerminatorPrefix = timeTermSel.decodeTerminator(ValueWTerm[1]);
            // The decimal places come from the terminator type, not from the cell's current text.
            msender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(Terminator.TerminatorType.Second);
            AssignCommonValuestoControl(RowIndex, ColIndex, customDataGridViewTextBoxColumn);
        }





        /// <summary>
        /// Turns "number prefix" text into seconds, then rounds the result through a
        /// scientific-notation string to 13 significant digits. Example: "2.5" with a micro prefix
        /// gives 0.0000025, then "2.500000000000E-06", then 2.5e-6. Text without a space is taken
        /// as already being in seconds.
        /// </summary>
        private double ConvertToBaseUnits(string strVal)
        {
            decimal tmpVal = 0;
            ValueWTerm = strVal.Split(new Char[] { splitter });
            if (ValueWTerm.Length > 0) tmpVal = Convert.ToDecimal(ValueWTerm[0]);
            if (ValueWTerm.Length > 1) tmpVal = UnitConversion.ConvertToMKSUnitRtnDec(timeTermSel.decodeTerminator(ValueWTerm[1]), tmpVal, Terminator.TerminatorType.Second);
            return Convert.ToDouble(tmpVal.ToString("0.000000000000E00"));

        }
        delegate void DGVTextBoxToolStripTextChangedInvoke(object sender, EventArgs e);


        /// <summary>
        /// The cell receives only the bare number, with no unit part, so a later split of this text
        /// yields one part.
        /// </summary>
        public void UpdateTextChange(object sender, EventArgs e)
        {
            NumericItemEvent newVal = (NumericItemEvent)e;
            tableGrid.CurrentCell.Value = newVal.NumericVal.ToString();
            double tmpVal = ConvertToBaseUnits(tableGrid.CurrentCell.Value.ToString());
        }


        #endregion //DGV Area

        /// <summary>
        /// Records the focused burst box and notifies the host. Any exception, including a failed
        /// cast when the sender is not a TextBoxNumeric, is caught and ignored.
        /// </summary>
        private void textBoxNumeric_Enter(object sender, EventArgs e)
        {
            try
            {
                mActiveTextBox = (TextBoxNumeric)sender;
                if (NumericItemClicked != null)
                {
                    NumericItemClicked(sender, new OneParamEventArg<MTEnum.PulseGeneratorName>(GeneratorName));
                }
            }
            catch (Exception)
            {
                
               
            }
        }
          
        #endregion // End GUI Handlers

        #endregion //PrivateArea

        #region Cross Thread Call
        #endregion // End  Helper Method

        /// <summary>
        /// Clears the grid selection before telling the host the new enabled state.
        /// </summary>
        private void enablePGCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetAllCellToNonSelected();
            if (EnablePulseGeneratorEvent != null) EnablePulseGeneratorEvent(this, new TwoParamEventArgs<MTEnum.PulseGeneratorName, bool>(GeneratorName, EnablePulseGenerator));
        }

        /// <summary>
        /// Raised on every toggle; the host redraws its graph for this generator.
        /// </summary>
        private void invertPolarityCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetAllCellToNonSelected();
            if (HideTextBoxEvent != null)
            {
                HideTextBoxEvent(this, new OneParamEventArg<bool>(true));
            }
            if (UpdateGraphEvent != null)
            {
                UpdateGraphEvent(this, new OneParamEventArg<MTEnum.PulseGeneratorName>(GeneratorName));
            }

        }
        /// <summary>
        /// Shows a modal reference dialog owned by this control.
        /// </summary>
        private void delayInfoIcon_Click(object sender, EventArgs e)
        {
            PulseDelayWidthRefDlg refDlg = new PulseDelayWidthRefDlg();
            refDlg.ShowDialog(this);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base class
        /// release the child controls.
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
        /// Builds the control tree and wires its handlers. All five mode radio buttons share
        /// modeSel_CheckedChanged, singletSel starts checked, and entering any of the four burst
        /// boxes goes to textBoxNumeric_Enter.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pGPanel = new System.Windows.Forms.Panel();
            this.pulseInfoPanel = new System.Windows.Forms.Panel();
            this.tableGridPanel = new System.Windows.Forms.Panel();
            this.delayInfoIcon = new System.Windows.Forms.PictureBox();
            this.burstPanel = new System.Windows.Forms.Panel();
            this.burstGrpBox = new System.Windows.Forms.GroupBox();
            this.burstErrorNote = new System.Windows.Forms.Label();
            this.burstWidthLO = new System.Windows.Forms.Label();
            this.burstDelayLO = new System.Windows.Forms.Label();
            this.burstPeriodLO = new System.Windows.Forms.Label();
            this.numberOfBurstsLO = new System.Windows.Forms.Label();
            this.dutyCycle = new System.Windows.Forms.Panel();
            this.dutyCycleVal = new System.Windows.Forms.TextBox();
            this.dutyCycleLO = new System.Windows.Forms.Label();
            this.generatorLabelLO = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.Label();
            this.invertPolarityCheckBox = new System.Windows.Forms.CheckBox();
            this.pgModeGrpBox = new System.Windows.Forms.GroupBox();
            this.burstSel = new System.Windows.Forms.RadioButton();
            this.quadrupletSel = new System.Windows.Forms.RadioButton();
            this.tripletSel = new System.Windows.Forms.RadioButton();
            this.doubletSel = new System.Windows.Forms.RadioButton();
            this.singletSel = new System.Windows.Forms.RadioButton();
            this.enablePGCheckBox = new System.Windows.Forms.CheckBox();
            this.polarityNote = new System.Windows.Forms.Label();
            this.tableGrid = new SolriFen.TablesDialogsComponents.Tables.BaseDGV();
            this.NumberCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DelayColumn = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.WidthColumn = new SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn();
            this.burstWidthPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.burstDelayPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.burstPeriodPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.burstNumPE = new SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric();
            this.pGPanel.SuspendLayout();
            this.pulseInfoPanel.SuspendLayout();
            this.tableGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayInfoIcon)).BeginInit();
            this.burstPanel.SuspendLayout();
            this.burstGrpBox.SuspendLayout();
            this.dutyCycle.SuspendLayout();
            this.pgModeGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pGPanel
            // 
            this.pGPanel.Controls.Add(this.polarityNote);
            this.pGPanel.Controls.Add(this.pulseInfoPanel);
            this.pGPanel.Controls.Add(this.dutyCycle);
            this.pGPanel.Controls.Add(this.generatorLabelLO);
            this.pGPanel.Controls.Add(this.name);
            this.pGPanel.Controls.Add(this.invertPolarityCheckBox);
            this.pGPanel.Controls.Add(this.pgModeGrpBox);
            this.pGPanel.Controls.Add(this.enablePGCheckBox);
            this.pGPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGPanel.Location = new System.Drawing.Point(0, 0);
            this.pGPanel.Name = "pGPanel";
            this.pGPanel.Size = new System.Drawing.Size(559, 190);
            this.pGPanel.TabIndex = 0;
            // 
            // pulseInfoPanel
            // 
            this.pulseInfoPanel.Controls.Add(this.tableGridPanel);
            this.pulseInfoPanel.Controls.Add(this.burstPanel);
            this.pulseInfoPanel.Location = new System.Drawing.Point(248, 29);
            this.pulseInfoPanel.Name = "pulseInfoPanel";
            this.pulseInfoPanel.Size = new System.Drawing.Size(270, 117);
            this.pulseInfoPanel.TabIndex = 12;
            // 
            // tableGridPanel
            // 
            this.tableGridPanel.Controls.Add(this.delayInfoIcon);
            this.tableGridPanel.Controls.Add(this.tableGrid);
            this.tableGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableGridPanel.Location = new System.Drawing.Point(0, 0);
            this.tableGridPanel.Name = "tableGridPanel";
            this.tableGridPanel.Size = new System.Drawing.Size(270, 117);
            this.tableGridPanel.TabIndex = 2;
            // 
            // delayInfoIcon
            // 
            this.delayInfoIcon.Image = global::SolriFen.Properties.Resources.LIGHTON;
            this.delayInfoIcon.Location = new System.Drawing.Point(13, 3);
            this.delayInfoIcon.Name = "delayInfoIcon";
            this.delayInfoIcon.Size = new System.Drawing.Size(13, 17);
            this.delayInfoIcon.TabIndex = 39;
            this.delayInfoIcon.TabStop = false;
            this.delayInfoIcon.Click += new System.EventHandler(this.delayInfoIcon_Click);
            // 
            // burstPanel
            // 
            this.burstPanel.Controls.Add(this.burstGrpBox);
            this.burstPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.burstPanel.Location = new System.Drawing.Point(0, 0);
            this.burstPanel.Name = "burstPanel";
            this.burstPanel.Size = new System.Drawing.Size(270, 117);
            this.burstPanel.TabIndex = 11;
            // 
            // burstGrpBox
            // 
            this.burstGrpBox.Controls.Add(this.burstErrorNote);
            this.burstGrpBox.Controls.Add(this.burstWidthPE);
            this.burstGrpBox.Controls.Add(this.burstDelayPE);
            this.burstGrpBox.Controls.Add(this.burstPeriodPE);
            this.burstGrpBox.Controls.Add(this.burstNumPE);
            this.burstGrpBox.Controls.Add(this.burstWidthLO);
            this.burstGrpBox.Controls.Add(this.burstDelayLO);
            this.burstGrpBox.Controls.Add(this.burstPeriodLO);
            this.burstGrpBox.Controls.Add(this.numberOfBurstsLO);
            this.burstGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.burstGrpBox.Location = new System.Drawing.Point(0, 0);
            this.burstGrpBox.Name = "burstGrpBox";
            this.burstGrpBox.Size = new System.Drawing.Size(270, 117);
            this.burstGrpBox.TabIndex = 11;
            this.burstGrpBox.TabStop = false;
            this.burstGrpBox.Text = "Burst Setup";
            // 
            // burstErrorNote
            // 
            this.burstErrorNote.AutoSize = true;
            this.burstErrorNote.ForeColor = System.Drawing.Color.Red;
            this.burstErrorNote.Location = new System.Drawing.Point(10, 100);
            this.burstErrorNote.Name = "burstErrorNote";
            this.burstErrorNote.Size = new System.Drawing.Size(89, 13);
            this.burstErrorNote.TabIndex = 15;
            this.burstErrorNote.Text = "****Invalid Entries";
            // 
            // burstWidthLO
            // 
            this.burstWidthLO.AutoSize = true;
            this.burstWidthLO.Location = new System.Drawing.Point(10, 83);
            this.burstWidthLO.Name = "burstWidthLO";
            this.burstWidthLO.Size = new System.Drawing.Size(35, 13);
            this.burstWidthLO.TabIndex = 10;
            this.burstWidthLO.Text = "Width";
            // 
            // burstDelayLO
            // 
            this.burstDelayLO.AutoSize = true;
            this.burstDelayLO.Location = new System.Drawing.Point(10, 61);
            this.burstDelayLO.Name = "burstDelayLO";
            this.burstDelayLO.Size = new System.Drawing.Size(34, 13);
            this.burstDelayLO.TabIndex = 8;
            this.burstDelayLO.Text = "Delay";
            // 
            // burstPeriodLO
            // 
            this.burstPeriodLO.AutoSize = true;
            this.burstPeriodLO.Location = new System.Drawing.Point(10, 38);
            this.burstPeriodLO.Name = "burstPeriodLO";
            this.burstPeriodLO.Size = new System.Drawing.Size(37, 13);
            this.burstPeriodLO.TabIndex = 7;
            this.burstPeriodLO.Text = "Period";
            // 
            // numberOfBurstsLO
            // 
            this.numberOfBurstsLO.AutoSize = true;
            this.numberOfBurstsLO.Location = new System.Drawing.Point(10, 17);
            this.numberOfBurstsLO.Name = "numberOfBurstsLO";
            this.numberOfBurstsLO.Size = new System.Drawing.Size(61, 13);
            this.numberOfBurstsLO.TabIndex = 6;
            this.numberOfBurstsLO.Text = "# of Bursts:";
            // 
            // dutyCycle
            // 
            this.dutyCycle.Controls.Add(this.dutyCycleVal);
            this.dutyCycle.Controls.Add(this.dutyCycleLO);
            this.dutyCycle.Location = new System.Drawing.Point(297, 152);
            this.dutyCycle.Name = "dutyCycle";
            this.dutyCycle.Size = new System.Drawing.Size(189, 25);
            this.dutyCycle.TabIndex = 10;
            // 
            // dutyCycleVal
            // 
            this.dutyCycleVal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dutyCycleVal.Enabled = false;
            this.dutyCycleVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dutyCycleVal.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.dutyCycleVal.Location = new System.Drawing.Point(86, 2);
            this.dutyCycleVal.Name = "dutyCycleVal";
            this.dutyCycleVal.Size = new System.Drawing.Size(100, 21);
            this.dutyCycleVal.TabIndex = 1;
            this.dutyCycleVal.Text = "0.225%";
            this.dutyCycleVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dutyCycleLO
            // 
            this.dutyCycleLO.AutoSize = true;
            this.dutyCycleLO.Location = new System.Drawing.Point(22, 5);
            this.dutyCycleLO.Name = "dutyCycleLO";
            this.dutyCycleLO.Size = new System.Drawing.Size(58, 13);
            this.dutyCycleLO.TabIndex = 0;
            this.dutyCycleLO.Text = "Duty Cycle";
            // 
            // generatorLabelLO
            // 
            this.generatorLabelLO.AutoSize = true;
            this.generatorLabelLO.Location = new System.Drawing.Point(245, 9);
            this.generatorLabelLO.Name = "generatorLabelLO";
            this.generatorLabelLO.Size = new System.Drawing.Size(60, 13);
            this.generatorLabelLO.TabIndex = 9;
            this.generatorLabelLO.Text = "PG1 Label:";
            // 
            // name
            // 
            this.name.AutoSize = true;
            this.name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.name.Location = new System.Drawing.Point(311, 9);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(28, 13);
            this.name.TabIndex = 8;
            this.name.Text = "PG1";
            this.name.Click += new System.EventHandler(this.name_Click);
            // 
            // invertPolarityCheckBox
            // 
            this.invertPolarityCheckBox.AutoSize = true;
            this.invertPolarityCheckBox.Location = new System.Drawing.Point(48, 150);
            this.invertPolarityCheckBox.Name = "invertPolarityCheckBox";
            this.invertPolarityCheckBox.Size = new System.Drawing.Size(102, 17);
            this.invertPolarityCheckBox.TabIndex = 5;
            this.invertPolarityCheckBox.Text = "Inverted Polarity";
            this.invertPolarityCheckBox.UseVisualStyleBackColor = true;
            this.invertPolarityCheckBox.CheckedChanged += new System.EventHandler(this.invertPolarityCheckBox_CheckedChanged);
            // 
            // pgModeGrpBox
            // 
            this.pgModeGrpBox.Controls.Add(this.burstSel);
            this.pgModeGrpBox.Controls.Add(this.quadrupletSel);
            this.pgModeGrpBox.Controls.Add(this.tripletSel);
            this.pgModeGrpBox.Controls.Add(this.doubletSel);
            this.pgModeGrpBox.Controls.Add(this.singletSel);
            this.pgModeGrpBox.Location = new System.Drawing.Point(48, 31);
            this.pgModeGrpBox.Name = "pgModeGrpBox";
            this.pgModeGrpBox.Size = new System.Drawing.Size(158, 111);
            this.pgModeGrpBox.TabIndex = 4;
            this.pgModeGrpBox.TabStop = false;
            this.pgModeGrpBox.Text = "Mode";
            // 
            // burstSel
            // 
            this.burstSel.AutoSize = true;
            this.burstSel.Location = new System.Drawing.Point(5, 82);
            this.burstSel.Name = "burstSel";
            this.burstSel.Size = new System.Drawing.Size(49, 17);
            this.burstSel.TabIndex = 4;
            this.burstSel.Text = "Burst";
            this.burstSel.UseVisualStyleBackColor = true;
            this.burstSel.CheckedChanged += new System.EventHandler(this.modeSel_CheckedChanged);
            // 
            // quadrupletSel
            // 
            this.quadrupletSel.AutoSize = true;
            this.quadrupletSel.Location = new System.Drawing.Point(75, 50);
            this.quadrupletSel.Name = "quadrupletSel";
            this.quadrupletSel.Size = new System.Drawing.Size(77, 17);
            this.quadrupletSel.TabIndex = 3;
            this.quadrupletSel.Text = "Quadruplet";
            this.quadrupletSel.UseVisualStyleBackColor = true;
            this.quadrupletSel.CheckedChanged += new System.EventHandler(this.modeSel_CheckedChanged);
            // 
            // tripletSel
            // 
            this.tripletSel.AutoSize = true;
            this.tripletSel.Location = new System.Drawing.Point(5, 50);
            this.tripletSel.Name = "tripletSel";
            this.tripletSel.Size = new System.Drawing.Size(54, 17);
            this.tripletSel.TabIndex = 2;
            this.tripletSel.Text = "Triplet";
            this.tripletSel.UseVisualStyleBackColor = true;
            this.tripletSel.CheckedChanged += new System.EventHandler(this.modeSel_CheckedChanged);
            // 
            // doubletSel
            // 
            this.doubletSel.AutoSize = true;
            this.doubletSel.Location = new System.Drawing.Point(76, 19);
            this.doubletSel.Name = "doubletSel";
            this.doubletSel.Size = new System.Drawing.Size(62, 17);
            this.doubletSel.TabIndex = 1;
            this.doubletSel.Text = "Doublet";
            this.doubletSel.UseVisualStyleBackColor = true;
            this.doubletSel.CheckedChanged += new System.EventHandler(this.modeSel_CheckedChanged);
            // 
            // singletSel
            // 
            this.singletSel.AutoSize = true;
            this.singletSel.Checked = true;
            this.singletSel.Location = new System.Drawing.Point(5, 19);
            this.singletSel.Name = "singletSel";
            this.singletSel.Size = new System.Drawing.Size(57, 17);
            this.singletSel.TabIndex = 0;
            this.singletSel.TabStop = true;
            this.singletSel.Text = "Singlet";
            this.singletSel.UseVisualStyleBackColor = true;
            this.singletSel.CheckedChanged += new System.EventHandler(this.modeSel_CheckedChanged);
            // 
            // enablePGCheckBox
            // 
            this.enablePGCheckBox.AutoSize = true;
            this.enablePGCheckBox.Location = new System.Drawing.Point(48, 8);
            this.enablePGCheckBox.Name = "enablePGCheckBox";
            this.enablePGCheckBox.Size = new System.Drawing.Size(138, 17);
            this.enablePGCheckBox.TabIndex = 1;
            this.enablePGCheckBox.Text = "Enable Pulse Generator";
            this.enablePGCheckBox.UseVisualStyleBackColor = true;
            this.enablePGCheckBox.CheckedChanged += new System.EventHandler(this.enablePGCheckBox_CheckedChanged);
            // 
            // polarityNote
            // 
            this.polarityNote.AutoSize = true;
            this.polarityNote.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.polarityNote.Location = new System.Drawing.Point(44, 165);
            this.polarityNote.Name = "polarityNote";
            this.polarityNote.Size = new System.Drawing.Size(249, 13);
            this.polarityNote.TabIndex = 13;
            this.polarityNote.Text = "*Note: Polarity active whether or not PG is enabled.";
            // 
            // tableGrid
            // 
            this.tableGrid.AllowUserToAddRows = false;
            this.tableGrid.AllowUserToDeleteRows = false;
            this.tableGrid.AllowUserToResizeColumns = false;
            this.tableGrid.AllowUserToResizeRows = false;
            this.tableGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tableGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumberCol,
            this.DelayColumn,
            this.WidthColumn});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tableGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.tableGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableGrid.InEditMode = false;
            this.tableGrid.InitialRowCount = 0;
            this.tableGrid.Location = new System.Drawing.Point(0, 0);
            this.tableGrid.MultiSelect = false;
            this.tableGrid.Name = "tableGrid";
            this.tableGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableGrid.RowTemplate.ReadOnly = true;
            this.tableGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.tableGrid.ShowEditingIcon = false;
            this.tableGrid.Size = new System.Drawing.Size(270, 117);
            this.tableGrid.TabIndex = 1;
            this.tableGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.tableGrid_CellEnter);
            // 
            // NumberCol
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.NumberCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.NumberCol.HeaderText = "#";
            this.NumberCol.Name = "NumberCol";
            this.NumberCol.ReadOnly = true;
            this.NumberCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NumberCol.Width = 26;
            // 
            // DelayColumn
            // 
            this.DelayColumn.HeaderText = "Delay";
            this.DelayColumn.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DelayColumn.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.DelayColumn.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DelayColumn.MinimumWidth = 25;
            this.DelayColumn.Name = "DelayColumn";
            this.DelayColumn.ReadOnly = true;
            this.DelayColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DelayColumn.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DelayColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // WidthColumn
            // 
            this.WidthColumn.HeaderText = "Width";
            this.WidthColumn.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.WidthColumn.MaximumVal = new decimal(new int[] {
            1280523264,
            16,
            0,
            0});
            this.WidthColumn.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WidthColumn.MinimumWidth = 25;
            this.WidthColumn.Name = "WidthColumn";
            this.WidthColumn.ReadOnly = true;
            this.WidthColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.WidthColumn.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WidthColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // burstWidthPE
            // 
            this.burstWidthPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.burstWidthPE.BorderColor = System.Drawing.Color.Blue;
            this.burstWidthPE.DecimalPlaces = 0;
            this.burstWidthPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.burstWidthPE.FillRect = false;
            this.burstWidthPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.burstWidthPE.IsSelected = false;
            this.burstWidthPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.burstWidthPE.Location = new System.Drawing.Point(101, 81);
            this.burstWidthPE.MaximumVal = new decimal(new int[] {
            32786,
            0,
            0,
            0});
            this.burstWidthPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.burstWidthPE.Name = "burstWidthPE";
            this.burstWidthPE.Size = new System.Drawing.Size(100, 20);
            this.burstWidthPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.burstWidthPE.TabIndex = 14;
            this.burstWidthPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.burstWidthPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Second;
            this.burstWidthPE.Text = "1E-06  s";
            this.burstWidthPE.TextBoxLabel = " Width";
            this.burstWidthPE.ToolTipText = "";
            this.burstWidthPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // burstDelayPE
            // 
            this.burstDelayPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.burstDelayPE.BorderColor = System.Drawing.Color.Blue;
            this.burstDelayPE.DecimalPlaces = 0;
            this.burstDelayPE.DecimalVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.burstDelayPE.FillRect = false;
            this.burstDelayPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.burstDelayPE.IsSelected = false;
            this.burstDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.burstDelayPE.Location = new System.Drawing.Point(101, 58);
            this.burstDelayPE.MaximumVal = new decimal(new int[] {
            32786,
            0,
            0,
            0});
            this.burstDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.burstDelayPE.Name = "burstDelayPE";
            this.burstDelayPE.Size = new System.Drawing.Size(100, 20);
            this.burstDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.burstDelayPE.TabIndex = 13;
            this.burstDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.burstDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Second;
            this.burstDelayPE.Text = "0 GHz";
            this.burstDelayPE.TextBoxLabel = " Delay";
            this.burstDelayPE.ToolTipText = "";
            this.burstDelayPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // burstPeriodPE
            // 
            this.burstPeriodPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.burstPeriodPE.BorderColor = System.Drawing.Color.Blue;
            this.burstPeriodPE.DecimalPlaces = 0;
            this.burstPeriodPE.DecimalVal = new decimal(new int[] {
            5,
            0,
            0,
            393216});
            this.burstPeriodPE.FillRect = false;
            this.burstPeriodPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.burstPeriodPE.IsSelected = false;
            this.burstPeriodPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.burstPeriodPE.Location = new System.Drawing.Point(101, 35);
            this.burstPeriodPE.MaximumVal = new decimal(new int[] {
            32786,
            0,
            0,
            0});
            this.burstPeriodPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.burstPeriodPE.Name = "burstPeriodPE";
            this.burstPeriodPE.Size = new System.Drawing.Size(100, 20);
            this.burstPeriodPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.burstPeriodPE.TabIndex = 12;
            this.burstPeriodPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.burstPeriodPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Second;
            this.burstPeriodPE.Text = "5E-06  s";
            this.burstPeriodPE.TextBoxLabel = " Period";
            this.burstPeriodPE.ToolTipText = "";
            this.burstPeriodPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // burstNumPE
            // 
            this.burstNumPE.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.burstNumPE.BorderColor = System.Drawing.Color.Blue;
            this.burstNumPE.DecimalPlaces = 0;
            this.burstNumPE.DecimalVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.burstNumPE.FillRect = false;
            this.burstNumPE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.burstNumPE.IsSelected = false;
            this.burstNumPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.burstNumPE.Location = new System.Drawing.Point(101, 12);
            this.burstNumPE.MaximumVal = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.burstNumPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.burstNumPE.Name = "burstNumPE";
            this.burstNumPE.Size = new System.Drawing.Size(71, 20);
            this.burstNumPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.burstNumPE.TabIndex = 11;
            this.burstNumPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.none;
            this.burstNumPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.none;
            this.burstNumPE.Text = "1   ";
            this.burstNumPE.TextBoxLabel = " # of Bursts";
            this.burstNumPE.ToolTipText = "";
            this.burstNumPE.Enter += new System.EventHandler(this.textBoxNumeric_Enter);
            // 
            // PulseGeneratorSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGPanel);
            this.Name = "PulseGeneratorSetup";
            this.Size = new System.Drawing.Size(559, 190);
            this.pGPanel.ResumeLayout(false);
            this.pGPanel.PerformLayout();
            this.pulseInfoPanel.ResumeLayout(false);
            this.tableGridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.delayInfoIcon)).EndInit();
            this.burstPanel.ResumeLayout(false);
            this.burstGrpBox.ResumeLayout(false);
            this.burstGrpBox.PerformLayout();
            this.dutyCycle.ResumeLayout(false);
            this.dutyCycle.PerformLayout();
            this.pgModeGrpBox.ResumeLayout(false);
            this.pgModeGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pGPanel;
        private System.Windows.Forms.CheckBox enablePGCheckBox;
        private System.Windows.Forms.GroupBox pgModeGrpBox;
        private System.Windows.Forms.RadioButton burstSel;
        private System.Windows.Forms.RadioButton quadrupletSel;
        private System.Windows.Forms.RadioButton tripletSel;
        private System.Windows.Forms.RadioButton doubletSel;
        private System.Windows.Forms.RadioButton singletSel;
        private System.Windows.Forms.CheckBox invertPolarityCheckBox;
        private System.Windows.Forms.Label generatorLabelLO;
        private System.Windows.Forms.Label name;
        private System.Windows.Forms.Panel dutyCycle;
        private System.Windows.Forms.TextBox dutyCycleVal;
        private System.Windows.Forms.Label dutyCycleLO;
        private System.Windows.Forms.Panel tableGridPanel;
        /// <summary>
        /// Grid with the row-number, Delay and Width columns; the column indexes used throughout
        /// depend on this column order.
        /// </summary>
        private SolriFen.TablesDialogsComponents.Tables.BaseDGV tableGrid;
        private System.Windows.Forms.Panel burstPanel;
        private System.Windows.Forms.GroupBox burstGrpBox;
        private System.Windows.Forms.Label burstDelayLO;
        private System.Windows.Forms.Label burstPeriodLO;
        private System.Windows.Forms.Label numberOfBurstsLO;
        private System.Windows.Forms.Panel pulseInfoPanel;
        private System.Windows.Forms.Label burstWidthLO;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric burstWidthPE;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric burstDelayPE;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric burstPeriodPE;
        private SolriFen.TablesDialogsComponents.DialogItems.TextBoxNumeric burstNumPE;
        /// <summary>
        /// Passed to the burst setup object in the constructor.
        /// </summary>
        private System.Windows.Forms.Label burstErrorNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberCol;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn DelayColumn;
        private SolriFen.TablesDialogsComponents.Tables.CustomDataGridViewTextBoxColumn WidthColumn;
        private System.Windows.Forms.PictureBox delayInfoIcon;
        private System.Windows.Forms.Label polarityNote;

        #endregion
	}
}
