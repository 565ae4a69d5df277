/*
 * Connects the four pulse-generator setups to a shared pulse graph and a shared numeric text-box
 * tool strip. Each generator name maps to its own data list and setup object. Setup events either
 * redraw that generator's graph through UpdatePGData, or move the tool strip onto the item being
 * edited. PRI, PRF and resolution edits pass through unit conversion and PRI limits before they
 * are written back to their buttons and the strip. Two BackgroundWorkers start selection work that
 * is marshalled back to the UI thread. The selected item, the highlighted text box and its colour
 * flag are state shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.DialogItems;
using AC_MiddleTierPublic;
using PulseGraphUI;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using SolriFen.MenuComponents;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class PulseConfigDlg : BaseDialogControl
    {
        /// <summary>
        /// Maps a generator name to that generator's own data list; a name outside the four cases
        /// returns null, so callers must allow for null.
        /// </summary>
        private List<Int16> GetAppropriatePGDataList(MTEnum.PulseGeneratorName pg)
        {
            List<Int16> tmpPGDataList = null;

            switch (pg)
            {
                case MTEnum.PulseGeneratorName.Pulse_Generator_1:
                    tmpPGDataList = PG1Data;
                    break;

                case MTEnum.PulseGeneratorName.Pulse_Generator_2:
                    tmpPGDataList = PG2Data;
                    break;

                case MTEnum.PulseGeneratorName.Pulse_Generator_3:
                    tmpPGDataList = PG3Data;
                    break;

                case MTEnum.PulseGeneratorName.Pulse_Generator_4:
                    tmpPGDataList = PG4Data;
                    break;
            }
            return tmpPGDataList;
        }

        /// <summary>
        /// Same mapping for setup objects; an unmatched name yields null, and UpdatePGData passes
        /// that straight to pulseDisplay.pgDisplayData.
        /// </summary>
        private IPulseGeneratorSetup GetAppropriatePulseGeneratorSetup(MTEnum.PulseGeneratorName pg)
        {
            IPulseGeneratorSetup tmpSetup = null;

            switch (pg)
            {
                case MTEnum.PulseGeneratorName.Pulse_Generator_1:
                    tmpSetup = pulseGeneratorSetup1;
                    break;

                case MTEnum.PulseGeneratorName.Pulse_Generator_2:
                    tmpSetup = pulseGeneratorSetup2;
                    break;

                case MTEnum.PulseGeneratorName.Pulse_Generator_3:
                    tmpSetup = pulseGeneratorSetup3;
                    break;

                case MTEnum.PulseGeneratorName.Pulse_Generator_4:
                    tmpSetup = pulseGeneratorSetup4;
                    break;
            }
            return tmpSetup;
        }

        private void UpdatePGData(MTEnum.PulseGeneratorName pg)
        {
            // Which error flag counts depends on the mode: burst mode checks BurstSetupVal, every
            // other mode checks the main setup. When the flag is set, the stored PulseData and the
            // drawn graph keep their previous state.
            bool shouldRunTest = false;


            if (pgVal[pg].Setup.GeneratorMode != MTEnum.PulseGeneratorMode.Burst)
            {
                if (!pgVal[pg].Setup.ErrorFound)
                {
                    shouldRunTest = true;
                }
            }
            else // burst mode here
            {
                if (!pgVal[pg].Setup.BurstSetupVal.ErrorFound)
                {
                    shouldRunTest = true;
                }
            }

            if (shouldRunTest)
            {
                // The data is stored on the generator entry before it is drawn, so the entry holds
                // what its named graph last showed.
                pgVal[pg].PulseData = pulseDisplay.pgDisplayData(GetAppropriatePulseGeneratorSetup(pg));
                UpdateSinglePulse(pgVal[pg].PulseData, pgVal[pg].PulseGraphName);

            }
        }

        // -------------------------event area
        #region Event Handler
        private void Setup_UpdateGraphEvent(object sender, OneParamEventArg<MTEnum.PulseGeneratorName> e)
        {
            // Any exception from recomputing is swallowed, so a failed update leaves the graph as
            // it was without notice.
            try
            {
                UpdatePGData(e.Arg1);
            }
            catch (Exception)
            {
            }
        }

        #region DataGrid and TextBox Event

        private void dataGridNumericSender_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast expects a NumericItemEvent; any other argument type throws, and the
                // exception is ignored below. The setup takes the new value before UpdatePGData
                // runs, so the redraw reflects the edit.
                ActivePGSetup.NumericValueChanged((NumericItemEvent)e);

                textBoxToolStrip.Label = dataGridNumericSender.ParamLabelVal;
                textBoxToolStrip.Controller = dataGridNumericSender;
                UpdatePGData(ActivePGSetup.GeneratorName);

            }
            catch (Exception)
            {
            }
        }

        void Setup_DataGridNumericItemClicked(object sender, OneParamEventArg<MTEnum.PulseGeneratorName> e)
        {
            try
            {
                ActiveGenName = e.Arg1;
                // m_Worker checks CancellationPending only once, on entry to its DoWork, so
                // cancelling here stops it only if it has not yet started.
                if (m_Worker.IsBusy)
                {
                    m_Worker.CancelAsync();
                }
                // A busy worker cannot be started again. It is cancelled and replaced by a fresh
                // one from CreateGridWorker, and in that branch nothing new is started, so the
                // click only cancels the earlier run.
                if (mGrid_Worker.IsBusy)
                {
                    mGrid_Worker.CancelAsync();
                    CreateGridWorker();
                }
                else
                {
                    mGrid_Worker.RunWorkerAsync();
                }
            }
            catch (Exception)
            {
            }
        }

        void Setup_EnablePulseGeneratorEvent(object sender, TwoParamEventArgs<MTEnum.PulseGeneratorName, bool> e)
        {
            // Enabling or disabling a generator closes the tool strip, and ShowHideTextStrip also
            // clears the selections. Arg2 true hides the PgGraphOffLO control and shows the graph;
            // false does the reverse.
            ShowHideTextStrip(false);
            if (e.Arg2)
            {
                pgVal[e.Arg1].PgGraphOffLO.Visible = false;
                pulseGraph.GraphVisible(pgVal[e.Arg1].PulseGraphName, true);

            }
            else
            {
                pgVal[e.Arg1].PgGraphOffLO.Visible = true;
                pulseGraph.GraphVisible(pgVal[e.Arg1].PulseGraphName, false);
            }
        }

        void Setup_HideTextBoxEvent(object sender, OneParamEventArg<bool> e)
        {

            // The pending grid worker is cancelled so that its queued UI work, which checks
            // CancellationPending, does not reopen the strip just after it is hidden. e.Arg1 is
            // not used.
            if (mGrid_Worker.IsBusy)
            {
                mGrid_Worker.CancelAsync();
            }
            ShowHideTextStrip(false);

        }
        #endregion

        private void Setup_NameChangeEvent(object sender, TwoParamEventArgs<MTEnum.PulseGeneratorName, string> e)
        {
            IPulseGenerator tmpPG = pgVal[e.Arg1];

            // When the setup's name differs from the original, the tab shows both, for example
            // "Radar" with original "PG1" becomes "Radar[PG1]"; equal names show only the
            // original. The graph label always takes e.Arg2.
            if (tmpPG.Setup.PulseGeneratorName.CompareTo(tmpPG.OrigName) != 0)
            {
                tmpPG.TbPage.Text = tmpPG.Setup.PulseGeneratorName + "[" + tmpPG.OrigName + "]";
            }
            else
            {
                tmpPG.TbPage.Text = tmpPG.OrigName;
            }
            tmpPG.PgGraphLO.Text = e.Arg2;
        }

        void Setup_NumericItemClicked(object sender, OneParamEventArg<MTEnum.PulseGeneratorName> e)
        {
            try
            {
                ActiveGenName = e.Arg1;
                // The setup's active text box is captured before the worker starts, because
                // m_Worker_DoWork hands it to TextBoxNumeric_Enter. RunWorkerAsync on a busy
                // worker throws; that is swallowed, so a click while busy is dropped.
                externTextBoxNumeric = pgVal[e.Arg1].Setup.MActiveTextBox;
                m_Worker.RunWorkerAsync();
            }
            catch (Exception)
            {
            }
        }

        #endregion
        // event handling done
        private SolriFen.TextBoxComponents.TextBoxToolStrip NumericTextBoxStrip
        {
            get { return textBoxToolStrip; }
            set { textBoxToolStrip = value; }
        }

        /// <summary>
        /// Reads the PRI button's value together with its prefix and converts it to the base time
        /// unit.
        /// </summary>
        private double PriInSec
        {
            get
            {
                return (double)UnitConversion.ConvertToMKSUnit(Convert.ToDouble(priPE.DecimalVal),
                    Terminator.TerminatorType.Time, priPE.TerminatorPrefix);
            }
        }

        /// <summary>
        /// Converts the PRF button's value to the base frequency unit; this converter takes the
        /// prefix as its first argument.
        /// </summary>
        private double PrfInHz
        {
            get
            {
                return (double)UnitConversion.ConvertToMKSUnitRtnDouble
                    (prfPE.TerminatorPrefix, Convert.ToDouble(prfPE.DecimalVal), Terminator.TerminatorType.Freq);
            }
        }

        #region PulseString
        /*PE Event Handling*/

        private void ChangePriUpdatePrf()
        {
            // PRF is shown as the reciprocal of PRI, so a PRI of 1 ms gives 1000 Hz, displayed
            // with whatever prefix the converter picks. A zero PRI gives infinity, and the decimal
            // cast then throws OverflowException to the caller.
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
            decimal decimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                (decimal)(1 / PriInSec), Terminator.TerminatorType.Freq, out prefix);
            prfPE.DecimalVal = decimalVal;
            prfPE.TerminatorPrefix = prefix;
            prfPE.Invalidate();
            // prf is read back from the button so that it holds the rounded, displayed value, not
            // the raw reciprocal.
            prf = PrfInHz;
            ValidateMeasurementSetup();

        }

        private void ChangePrfUpdatePri()
        {
            // Mirror of ChangePriUpdatePrf: PRI becomes 1/PRF. pri is read back and the generators
            // are told of the change before the measurement setup is validated.
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
            decimal decimalVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlaces(
                (decimal)(1 / PrfInHz), Terminator.TerminatorType.Time, out prefix);
            priPE.DecimalVal = decimalVal;
            priPE.TerminatorPrefix = prefix;
            pri = PriInSec;
            InformPGOfPRIChange();
            priPE.Invalidate();
            ValidateMeasurementSetup();
        }

        private double CalculateMaxPRI()
        {
            // The PRI ceiling depends on the clock frequency derived from the current resolution,
            // so changing resolution can move it.
            return SystemControl.PulseController.GetMaxPRIAllowedGivenClockFreq(convertResolutionToClockFreq());
        }

        private double CalculateMinPRI()
        {
            // The PRI floor depends on the acquisition mode and the continuous acquisition control
            // type.
            return SystemControl.PulseController.GetMinPRIAllowed(mode, continuousAcquisitionControlType);
        }

        private void ValidatePRI()
        {
            //max PRI should be based on resolution
            double maxPRIAllowed = CalculateMaxPRI();
            double minPRIAllowed = CalculateMinPRI();
            // Out-of-range values are clamped; values in range are left alone. The button is
            // updated first so it shows the limit as well, for example a maximum of 0.5 s with pri
            // at 0.8 s sets both to 0.5 s.
            if (pri > maxPRIAllowed)
            {
                updateButtonNumericWithLabelForTime(priPE, maxPRIAllowed);
                Pri = maxPRIAllowed;
            }
            else if (pri < minPRIAllowed)
            {
                updateButtonNumericWithLabelForTime(priPE, minPRIAllowed);
                Pri = minPRIAllowed;
            }
        }

        #endregion

        #region Text Box and Button handling

        void txtBoxSender_NumericValueChanged(object sender, EventArgs e)
        {

            try
            {
                // tmp starts as prfPE with a value of 0 and prefix None, so a label that matches
                // no case writes 0 to prfPE and then sets Prf from it.
                NumericItemEvent n = (NumericItemEvent)e;
                ButtonNumericWithLabel tmp = prfPE;
                Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
                decimal decimalVal = 0;
                bool isChangePri = false;
                bool isResolutionChange = false;

                // The label holds the edited control's name, because UpdateTextBox and
                // ButtonNumeric_Click set ParamLabelVal from btn.Name.
                switch (txtBoxSender.ParamLabelVal)
                {
                    case ("priPE"):
                        tmp = priPE;
                        double maxPri = CalculateMaxPRI();
                        double minPRI = CalculateMinPRI();
                        // The typed PRI is limited by the converter to the range between the
                        // minimum and maximum PRI.
                        decimalVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse
                            (n.NumericVal, txtBoxSender.TerminatorType, out prefix, minPRI, maxPri);
                        isChangePri = true;
                        break;
                    case ("prfPE"):
                        // PRF limits are the reciprocals of the PRI limits, swapped: PRI from 1 µs
                        // to 1 s gives PRF from 1 Hz to 1 MHz.
                        double max = (1 / CalculateMinPRI());
                        double min = (1 / CalculateMaxPRI());
                        tmp = prfPE;
                        isChangePri = false;
                        decimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(
                            n.NumericVal, txtBoxSender.TerminatorType, ref prefix, min, max);
                        break;
                    // A resolution change leaves isChangePri false, so Prf is set again from the
                    // current PRF button. ValidatePRI then re-clamps PRI, because the PRI ceiling
                    // depends on resolution.
                    case ("PEResolutionButton"):
                        tmp = PEResolutionButton;
                        isResolutionChange = true;
                        decimalVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlaces
                            (n.NumericVal, txtBoxSender.TerminatorType, out prefix);
                        break;
                }

                tmp.DecimalVal = decimalVal;
                tmp.TerminatorPrefix = prefix;
                if (isChangePri)
                {
                    Pri = PriInSec;
                }
                else
                {
                    Prf = PrfInHz;
                }

                if (isResolutionChange)
                {
                    ValidatePRI();
                }
                tmp.Invalidate();
                // Reloads the strip from the button, so it shows the clamped and re-prefixed value
                // rather than what was typed.
                UpdateTextBox(tmp);
            }
            catch (Exception ex)
            {
                // Errors are only written to the console; the button keeps whatever was assigned
                // before the failure.
                Console.WriteLine(ex.Message);
            }
        }

        private void updateButtonNumeric(TextBoxNumeric btn, double val)
        {
            // Uses the current maximum PRI as the default upper bound.
            updateButtonNumeric(btn, val, CalculateMaxPRI());
        }

        private void updateButtonNumeric(TextBoxNumeric btn, double val, double max)
        {
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
            decimal decimalVal = 0;
            // Time values are clamped by the pulse converter to the range from 0 to max. Any other
            // unit type is only converted, with no limit.
            if (btn.TerminatorType == Terminator.TerminatorType.Time)
            {
                    decimalVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlacesForPulse(Convert.ToDecimal(val),
                    btn.TerminatorType, out prefix, 0, max);
            }
            else
            {
                 decimalVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val),
                 btn.TerminatorType, out prefix);
            }

            btn.TerminatorPrefix = prefix;
            btn.DecimalVal = decimalVal;
        }

        /// <summary>
        /// The float overload converts with no clamping, whatever the unit type.
        /// </summary>
        private void updateButtonNumeric(TextBoxNumeric btn, float val)
        {
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
            decimal decimalVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val),
            btn.TerminatorType, out prefix);
            btn.TerminatorPrefix = prefix;
            btn.DecimalVal = decimalVal;
        }

        private void updateButtonNumericWithLabel(ButtonNumericWithLabel btn, double val)
        {
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
            decimal decimalVal = UnitConversion.ConvertToCurrentUnit(Convert.ToDecimal(val),
            btn.TerminatorType, out prefix);

            btn.TerminatorPrefix = prefix;
            btn.DecimalVal  = decimalVal;
        }

        private void updateButtonNumericWithLabelForFreq(ButtonNumericWithLabel btn, double val)
        {
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
            // Like updateButtonNumericWithLabel, but the frequency converter also chooses the
            // number of decimal places shown.
            decimal decimalVal = UnitConversion.ConvertToCurrentFreqUnitWithAppropriateDecimalPlaces(Convert.ToDecimal(val),
            btn.TerminatorType, out prefix);
            btn.TerminatorPrefix = prefix;
            btn.DecimalVal = decimalVal;
        }

        private void updateButtonNumericWithLabelForTime(ButtonNumericWithLabel btn, double val)
        {
            Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;
            // Time counterpart; ValidatePRI uses it to show a clamped PRI limit.
            decimal decimalVal = UnitConversion.ConvertToCurrentTimeUnitWithAppropriateDecimalPlaces(Convert.ToDecimal(val),
            btn.TerminatorType, out prefix);
            btn.TerminatorPrefix = prefix;
            btn.DecimalVal = decimalVal;
        }

        /// <summary>
        /// Copies the button's value, unit, range and step sizes into the shared txtBoxSender and
        /// binds the strip to it. It does what ButtonNumeric_Click does, without the selection and
        /// visibility changes.
        /// </summary>
        private void UpdateTextBox(ButtonNumericWithLabel btn)
        {
            txtBoxSender.NumericVal = btn.DecimalVal;
            txtBoxSender.TerminatorType = btn.TerminatorType;
            txtBoxSender.TerminatorPrefix = btn.TerminatorPrefix;
            txtBoxSender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            txtBoxSender.ParamLabelVal = btn.Name;
            txtBoxSender.MinimumVal = btn.MinimumVal;
            txtBoxSender.MaximumVal = btn.MaximumVal;
            txtBoxSender.LargeIncrement = btn.LargeIncrment;
            txtBoxSender.SmallIncrement = btn.SmallIncrement;
            textBoxToolStrip.Label = btn.TextBoxLabel;
            textBoxToolStrip.Controller = txtBoxSender;
        }

        /// <summary>
        /// Same copying for a TextBoxNumeric, but it binds the strip to textboxNumericSender
        /// instead.
        /// </summary>
        void UpdateTextBox(TextBoxNumeric btn)
        {
            textboxNumericSender.NumericVal = btn.DecimalVal;
            textboxNumericSender.TerminatorType = btn.TerminatorType;
            textboxNumericSender.TerminatorPrefix = btn.TerminatorPrefix;
            textboxNumericSender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            textboxNumericSender.ParamLabelVal = btn.Name;
            textboxNumericSender.MinimumVal = btn.MinimumVal;
            textboxNumericSender.MaximumVal = btn.MaximumVal;
            textboxNumericSender.LargeIncrement = btn.LargeIncrement;
            textboxNumericSender.SmallIncrement = btn.SmallIncrement;
            textBoxToolStrip.Label = btn.TextBoxLabel;
            textBoxToolStrip.Controller = textboxNumericSender;
        }


        private void SetSelectedTextItem(bool val)
        {
            // selectedTextItem is null until a button is first clicked.
            if (selectedTextItem != null)
            {
                selectedTextItem.IsSelected = val;
            }
        }

        void ButtonNumeric_Click(object sender, EventArgs e)
        {
            ButtonNumericWithLabel btn = (ButtonNumericWithLabel)sender;
            // Grid cells, the previously selected item and the orange text-box highlight are
            // cleared before the new button is marked, so only the new button shows as selected.
            ActivePGSetup.SetAllCellToNonSelected();
            SetSelectedTextItem(false);
            if (mActiveTextBoxColorChange)
            {
                SetNormalMActiveTextBoxColor();
            }

            selectedTextItem = btn;
            SetSelectedTextItem(true);
            txtBoxSender.NumericVal = btn.DecimalVal;
            txtBoxSender.TerminatorType = btn.TerminatorType;
            txtBoxSender.TerminatorPrefix = btn.TerminatorPrefix;
            txtBoxSender.DecimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(btn.TerminatorType);
            txtBoxSender.ParamLabelVal = btn.Name;
            txtBoxSender.MinimumVal = btn.MinimumVal;
            txtBoxSender.MaximumVal = btn.MaximumVal;
            txtBoxSender.LargeIncrement = btn.LargeIncrment;
            txtBoxSender.SmallIncrement = btn.SmallIncrement;
            textBoxToolStrip.Label = btn.TextBoxLabel;
            textBoxToolStrip.Controller = txtBoxSender;
            
            // The strip is shown only after it is fully bound to the clicked button.
            ShowHideTextStrip(true);


        }

        private delegate void SelectTextValueDelegate();

        void SelectTextValue()
        {
            if (this.InvokeRequired)
            {
                // The call is re-posted to the UI thread without waiting, and this thread returns
                // at once.
                this.BeginInvoke(new SelectTextValueDelegate(SelectTextValue));
                return;
            }

            if (textBoxToolStrip != null)
            {
                textBoxToolStrip.SelectTextValue();
            }
        }

        delegate void ShowHideTextDelegate(bool val);

        void ShowHideTextStrip(bool val)
        {
            if (this.InvokeRequired)
            {
                // Unlike SelectTextValue, this marshals with a blocking Invoke, so a worker thread
                // waits until the panel state has changed.
                this.Invoke(new ShowHideTextDelegate(ShowHideTextStrip), new object[] { val });
            }
            else
            {
                // Work runs only when the visibility actually changes. Hiding also resets the
                // highlight, the selected item and the grid cells; showing does nothing more.
                if (textBoxPanel.Visible != val)
                {
                    textBoxPanel.Visible = val;
                    if (val == false)
                    {
                        if (mActiveTextBoxColorChange)
                        {
                            SetNormalMActiveTextBoxColor();
                        }
                        SetSelectedTextItem(false);
                        if (ActivePGSetup != null)
                        {
                            ActivePGSetup.SetAllCellToNonSelected();
                        }
                    }
                }
            }
        }

        void  m_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked only once. TextBoxNumeric_Enter then moves itself onto the
            // UI thread.
            if (!m_Worker.CancellationPending)
            {
                TextBoxNumeric_Enter(externTextBoxNumeric , null);  
            }
        }

        private void CreateGridWorker()
        {
            // The handler is detached from the old worker before it is replaced, so the discarded
            // worker keeps no link to this dialog's handler.
            if (mGrid_Worker != null)
            {
                mGrid_Worker.DoWork -= new DoWorkEventHandler(mGrid_Worker_DoWork);
            }

            mGrid_Worker = new BackgroundWorker();
            mGrid_Worker.WorkerSupportsCancellation = true;
            mGrid_Worker.DoWork += new DoWorkEventHandler(mGrid_Worker_DoWork);
        }

        void mGrid_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The body touches controls, so it runs on the UI thread. Invoke blocks the worker
                // thread until it finishes, and any exception is swallowed.
                this.Invoke((MethodInvoker)delegate
                {
                    if (mGrid_Worker.CancellationPending)
                    {
                        return;
                    }
                    SetSelectedTextItem(false);
                    ShowHideTextStrip(true);
                    textBoxToolStrip.Label = dataGridNumericSender.ParamLabelVal;
                    textBoxToolStrip.Controller = dataGridNumericSender;
                });
            }
            catch (Exception)
            {
            }
            return;
        }

        private delegate void textBoxNumericEnterDelegate(object sender, EventArgs e);

        private void TextBoxNumeric_Enter(object sender, EventArgs e)
        {
            try
            {
                // Re-enters itself on the UI thread with a blocking Invoke. The sender must be a
                // TextBoxNumeric; m_Worker passes externTextBoxNumeric.
                if (this.InvokeRequired)
                {
                    this.Invoke(new textBoxNumericEnterDelegate(TextBoxNumeric_Enter), new object[] { sender, e });
                }
                else
                {
                    SetSelectedTextItem(false);
                    TextBoxNumeric tmp = (TextBoxNumeric)sender;
                    initilazeTextBoxToolStripForNumericTextBox(tmp, tmp.TextBoxLabel);
                    ShowHideTextStrip(true);
                }
            }
            catch (Exception)
            {
            }
        }

        void  SetNormalMActiveTextBoxColor()
        {
            if (mActiveTextBox != null)
            {
                // White text box with black text is the normal look. The flag lets callers skip
                // the reset when no highlight is applied, and it changes only when mActiveTextBox
                // is set.
                mActiveTextBox.BackColor = Color.White;
                mActiveTextBox.ForeColor = Color.Black;
                mActiveTextBoxColorChange = false;
            }
        }

        void SetActiveMActiveTextBoxColor()
        {
            if (mActiveTextBox != null)
            {
                // The orange background marks the text box currently bound to the tool strip.
                mActiveTextBox.BackColor = Color.Orange;
                mActiveTextBox.ForeColor = Color.Black;
                mActiveTextBoxColorChange = true;
            }
        }

        private void initilazeTextBoxToolStripForNumericTextBox(TextBoxNumeric tmp, string strLabel)
        {
            // The old box is reset before mActiveTextBox is reassigned, so the old box returns to
            // white and only the new one turns orange.
            SetNormalMActiveTextBoxColor();
            mActiveTextBox = tmp;
            SetActiveMActiveTextBoxColor();

            textboxNumericSender.TerminatorType = tmp.TerminatorType;
            textboxNumericSender.DecimalPlaces = tmp.DecimalPlaces;
            if (tmp != null)
            {
                textboxNumericSender.NumericVal = tmp.DecimalVal;
            }
            else
            {
                textboxNumericSender.NumericVal = 1;
            }

            textboxNumericSender.MaximumVal = tmp.MaximumVal;
            textboxNumericSender.MinimumVal = tmp.MinimumVal;
            textboxNumericSender.SmallIncrement = tmp.SmallIncrement;
            textboxNumericSender.LargeIncrement = tmp.LargeIncrement;
            textboxNumericSender.ParamLabel = tmp.TextBoxLabel;
            textboxNumericSender.TerminatorType = tmp.TerminatorType;
            textboxNumericSender.TerminatorPrefix = tmp.TerminatorPrefix;



            // The strip is bound to the shared textboxNumericSender copy, not to the text box
            // itself.
            textBoxToolStrip.Label = tmp.TextBoxLabel;
            textBoxToolStrip.Controller = textboxNumericSender;
        }
       
        #endregion
     
        private MTEnum.PulseReceiverType GetActiveRcvrSelected()
        {
            
            // The combo's selected index is used as a position in rcvrList's keys, so the combo
            // items must be in the same order as those keys. An index of -1 throws.
            return rcvrList.Keys[rcvrComboBox.SelectedIndex];
        }

        private void handleRcvrIfCouple()
        {

            // With coupling on, the selected receiver's start delay, stop delay and width are
            // copied to every other receiver. For example, a 2 µs start on the selected receiver
            // becomes 2 µs on all of them. Validation and the measurement refresh run whether or
            // not coupling is on.
            if (coupleRcvr)
            {
                MTEnum.PulseReceiverType activeRcvr = GetActiveRcvrSelected();
                IPulseRcvrSetupVal pulseCalcVal = RcvrSetupVal[activeRcvr];
               
                // Only properties of the values change, not the collection itself, so changing
                // them during the foreach is allowed.
                foreach (KeyValuePair<MTEnum.PulseReceiverType,IPulseRcvrSetupVal> entry in RcvrSetupVal)
                {
                    if (entry.Key != activeRcvr)
                    {
                        //update it
                        entry.Value.StartDelay = pulseCalcVal.StartDelay;
                        entry.Value.StopDelay = pulseCalcVal.StopDelay;
                        entry.Value.Width = pulseCalcVal.Width;
                    }
                }
            }

            ValidateMeasurementSetup();

            UpdateMeasData();
        }
    }
}
