/*
 * Event handlers for an IMD configuration dialog. They keep three things in step: a per-trace
 * response collection, a grid with one row per trace, and a set of editor group boxes. Clicking a
 * grid cell records SelectedRow and SelectedCol and shows the group box for that column. The
 * radio-button handlers in that box write the chosen value into the responseCollection entry for
 * SelectedRow, then call UpdateSelectedCellText, which copies the button text into the selected
 * cell and recomputes the trace name. The delete paths count visible named rows first and never
 * delete a trace when only one would remain. Other handlers recolour frequency boxes that fall
 * outside the validated range, recompute effective power when power or attenuation changes, and
 * swap the mode image using a one-shot timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Diagnostics;

using SolriFen.TablesDialogsComponents.DialogItems;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents
{
    public partial class IMDConfig : BaseDialogControl
    {

        #region EventHandlers

        /// <summary>
        /// Reset response config par 
        /// </summary>                
        private void resetResponseConfigforTrace(TraceEnum index, IMDResponseConfig tempResponse, bool tempIsDisplay)
        {
            // The order of steps matters: setResponse first copies tempResponse's fields into the
            // existing collection entry, so the trace name computed next and the entry stored into
            // traceConfig both reflect the new values. Failures are logged and not rethrown, so an
            // exception partway through leaves the earlier steps applied.
            try
            {
                // set configure response for Trace 
                setResponse(index, tempResponse);
                // set trace name and save the config
                traceConfig.TraceNames[(int)index] = traceNames[(int)index] = applyIMDView.GetAppropriateResponseString(responseCollection[index]);
                // Stores the updated collection entry, not tempResponse itself, into the trace
                // config for this trace.
                traceConfig.IMDResponseConfig[index] = responseCollection[index];
                // update visible flag and config in grid                              
                // set grid view row to config                                                  
                setGridViewRow(index, tempIsDisplay, tempIsDisplay, this.traceNames[(int)index], tempResponse);                
                
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// The grid row index is the integer value of the TraceEnum, so the grid must hold one row
        /// per trace in enum order; for example, the trace whose enum value is 2 is written to row
        /// 2.
        /// </summary>
        private void setGridViewRow(TraceEnum TraceNum, bool isVisible, bool isOn, string traceName, IMDResponseConfig response)
        {
            try
            {                            
                int tracnum = (int)TraceNum;                                               

                DataGridViewRow gridRow =  responseGridView.Rows[tracnum];
                // The visibility flag is also recorded as the trace's modified flag, so a hidden
                // row is marked as not modified.
                isTraceModified[tracnum] = isVisible;
                gridRow.Visible = isVisible;
                // The cast requires the ChkIncludeTrace column to hold checkbox cells; if it does
                // not, the exception is caught and logged below.
                DataGridViewCheckBoxCell chkinclude = (DataGridViewCheckBoxCell)gridRow.Cells["ChkIncludeTrace"];
                chkinclude.Value = isOn;
                // The trace number is written as the enum name; the delete handlers later parse
                // this text back with Enum.Parse to recover the TraceEnum.
                gridRow.Cells["traceNumCol"].Value = TraceNum.ToString();
                gridRow.Cells["traceNameCol"].Value = traceName;
                gridRow.Cells["responseCol"].Value = response.IMType.ToString();
                // The order is shown through GetOrderInNumericString rather than as the raw enum
                // name.
                gridRow.Cells["orderCol"].Value = GetOrderInNumericString(response.IMOrder);
                gridRow.Cells["sideCol"].Value = response.IMSide.ToString();
                // Update ref columns
                gridRow.Cells["refPlaneCol"].Value = (response.IsParamApplicableforIMType(typeof(IMDResponseRefPlaneEnum))) ? response.RefPlane.ToString() : String.Empty;
                gridRow.Cells["refToneCol"].Value = (response.IsParamApplicableforIMType(typeof(IMDResponseRefTypeEnum))) ? response.RefType.ToString() : String.Empty;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        /// <summary>
        /// Copies the five response fields one by one into the entry already held in
        /// responseCollection, updating it in place rather than replacing the entry.
        /// </summary>
        private void setResponse(TraceEnum traceNumber, IMDResponseConfig response)
        {
            try
            {
                responseCollection[traceNumber].IMOrder = response.IMOrder;
                responseCollection[traceNumber].IMType = response.IMType ;
                responseCollection[traceNumber].IMSide = response.IMSide;
                responseCollection[traceNumber].RefPlane = response.RefPlane;
                responseCollection[traceNumber].RefType = response.RefType;               
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }            
        }


        /// <summary>
        /// Update is called each time the Source External checkbox is clicked.
        /// When checked, the tone 1 power and the tone 1 54G power of the current sweep mode
        /// are passed on to update the internal source powers.
        /// On "uncheck" the power settings are left intact.
        /// </summary>
        /// <param name="sender">the checkbox</param>
        /// <param name="e">checked</param>
        private void coupleIntSrcPowerCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (coupleIntSrcPowerCheckbox.Checked)
            {
                decimal power;
                // Starts at zero, but every branch of the switch below overwrites it.
                decimal power54g = new decimal(0.0);
                string powerTypeName = string.Empty;
                string powerTypeName54g = String.Empty;

                // The sweep mode decides which pair of tone-1 boxes supplies the powers. In
                // TWO_TONE_SWEP_FREQ the swept-frequency boxes are used; TWO_TONE_POWER_SWEEP and
                // any other mode fall back to the same SV boxes as TWO_TONE_SWEEP_SV.
                switch (CurrentMode)
                {
                    case IMDSweepModeEnum.TWO_TONE_SWEEP_SV:
                        power = tone1SVPowerTextBox.DecimalVal;
                        powerTypeName = tone1SVPowerTextBox.Name;
                        power54g = tone1SVPower54GTextBox.DecimalVal;
                        powerTypeName54g = tone1SVPower54GTextBox.Name;
                        break;
                    case IMDSweepModeEnum.TWO_TONE_SWEP_FREQ:
                        power = tone1SweptFreqPowerTextBox.DecimalVal;
                        powerTypeName = tone1SweptFreqPowerTextBox.Name;
                        power54g = tone1SweptFreqPower54GTextBox.DecimalVal;
                        powerTypeName54g = tone1SweptFreqPower54GTextBox.Name;
                        break;
                    case IMDSweepModeEnum.TWO_TONE_POWER_SWEEP:
                    default:
                        power = tone1SVPowerTextBox.DecimalVal;
                        powerTypeName = tone1SVPowerTextBox.Name; 
                        power54g = tone1SVPower54GTextBox.DecimalVal;
                        powerTypeName54g = tone1SVPower54GTextBox.Name;
                        break;
                }

                // Called once for the normal power and once for the 54G power, each paired with
                // the Name of the text box its value came from.
                updateIntSrcPowers(power, powerTypeName);
                updateIntSrcPowers(power54g, powerTypeName54g);
            }
        }

        /// <summary>
        /// Tone 1 attenuation edit: effective power is recomputed first, then the value is stored
        /// for whichever internal source tone 1 is routed to.
        /// </summary>
        private void SrcAtten1TextBox_TextChanged(object sender, EventArgs e)
        {
            updateEffectivePower();
            UpdateSrcAttenforPort(tone1SourceSel, (TextBoxNumeric)sender);
        }

        /// <summary>
        /// Same as the tone 1 handler, but uses the tone 2 source selector.
        /// </summary>
        private void SrcAtten2TextBox_TextChanged(object sender, EventArgs e)
        {
            updateEffectivePower();
            UpdateSrcAttenforPort(tone2SourceSel, (TextBoxNumeric)sender);
        }

        /// <summary>
        /// Picks the source by a substring match on the selected value's text: a value containing
        /// "IntSrc1" updates src1Atten, otherwise one containing "IntSrc2" updates src2Atten. Any
        /// other selection stores nothing. The stored field is only written when the value actually
        /// differs.
        /// </summary>
        private void UpdateSrcAttenforPort(ComboBox toneSrc, TextBoxNumeric srcAttenTb)
        {
            if (toneSrc.SelectedValue.ToString().Contains("IntSrc1") && src1Atten != srcAttenTb.DecimalVal)
            {
                src1Atten = srcAttenTb.DecimalVal;
            }
            else if (toneSrc.SelectedValue.ToString().Contains("IntSrc2") && src2Atten != srcAttenTb.DecimalVal)
            {
                src2Atten = srcAttenTb.DecimalVal;
            }
        }

        /// <summary>
        /// Every power text box edit triggers a recomputation of the effective power.
        /// </summary>
        private void PowerTextBox_TextChanged(object sender, EventArgs e)
        {
            updateEffectivePower();
        }

        /// <summary>
        /// Update TTB sweep type if combobox changed.
        /// </summary>
        /// <param name="sender">the combobox</param>
        /// <param name="e">the selected value</param>
        private void ComboBoxSweepTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The cast requires the combo box's SelectedValue to hold a SweepTypeEnum value.
            CurrentSweepType = (SweepTypeEnum)ComboBoxSweepTypeSel.SelectedValue;
        }

        private void CheckBoxUserNumSamples_CheckedChanged(object sender, EventArgs e)
        {

            // The sample-count box is editable only while the user-count checkbox is ticked.
            TextBoxNumberSamples.Enabled = CheckBoxUserNumSamples.Checked;
        }

        #endregion


        #region Resonse Config GridView Grid Events

        #region Event handlers for IMDConfig GridView Events

        private void scrollablePanel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void responseGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }

       

        /// <summary>
        /// Keeps responseGridViewVisibleRowCount equal to the number of visible rows by reacting
        /// only to Visible state changes; for example, hiding a row when the count is 3 leaves 2.
        /// The cell-click handler reads this count to block deleting the last trace.
        /// </summary>
        private void responseGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {

            try
            {
                if (e.StateChanged == DataGridViewElementStates.Visible)
                {
                    if (e.Row.Visible)
                    {
                        this.responseGridViewVisibleRowCount++;
                    }
                    else
                    {
                        this.responseGridViewVisibleRowCount--;
                    }
                }
            }
            catch (Exception ex)
            {
               ELWrapper.WriteErrorToEventLog("Exception Caught in responseGridView_RowStateChanged method of IMDConfig.cs", ex);
            }

        }

        /// <summary>
        /// Shows the animated image for the current mode and starts the timer; the tick handler
        /// then swaps in a still image and stops, so the animation plays for one timer interval.
        /// Modes other than the two listed keep their current image but still start the timer.
        /// </summary>
        private void currentModeImageBox_Click(object sender, EventArgs e)
        {
            switch (CurrentMode)
            {
                case IMDSweepModeEnum.TWO_TONE_SWEEP_SV:
                    currentModeImageBox.Image = global::SolriFen.Properties.Resources.SpectrumView_Animation;
                    break;
                case IMDSweepModeEnum.TWO_TONE_SWEP_FREQ:
                    currentModeImageBox.Image = global::SolriFen.Properties.Resources.swept_fc_animation;
                    break;
            }

            this.TimerAnimation.Enabled = true;
            this.TimerAnimation.Start();
        }

        private void currentModeImageBox_BackgroundImageChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// One-shot tick: replaces the animation with the mode's still image, then stops and
        /// disables the timer so it does not fire again until the next click.
        /// </summary>
        private void TimerAnimation_Tick(object sender, EventArgs e)
        {
            switch (CurrentMode)
            {
                case IMDSweepModeEnum.TWO_TONE_SWEEP_SV:
                    currentModeImageBox.Image = global::SolriFen.Properties.Resources.SpectrumView8;
                    break;
                case IMDSweepModeEnum.TWO_TONE_SWEP_FREQ:
                    currentModeImageBox.Image = global::SolriFen.Properties.Resources.SweptFc4;
                    break;
            }


            this.TimerAnimation.Stop();
            this.TimerAnimation.Enabled = false;
        }


        #region Delete Responses operations on the Response Config GridView
        /// <summary>
        /// Works in two passes. The first counts visible rows that have a trace name. The second
        /// deletes rows whose column-8 checkbox is ticked, but only while more than one counted
        /// trace remains, decrementing the count on each delete. Example: 3 visible traces all
        /// marked gives deletes at counts 3 and 2, and the third is kept at count 1.
        /// </summary>
        private void ButtonDeleteResponses_Click(object sender, EventArgs e)
        {
            int traceCountToBeDeleted = 0;
            try
            {
                foreach (DataGridViewRow row in this.responseGridView.Rows)
                {

                    if (row.Visible && row.Cells["traceNameCol"].Value != null)
                    {
                        traceCountToBeDeleted++;
                    }
                }

                foreach (DataGridViewRow row in this.responseGridView.Rows)
                {
                    if (traceCountToBeDeleted > 1)
                    {
                        // Column 8 is read as the delete checkbox, and its value must be a boxed
                        // bool for the cast.
                        if ((bool)row.Cells[8].Value == true)  //delete checkbox
                        {
                            // Recovers the TraceEnum by parsing the trace-number text that
                            // setGridViewRow wrote with TraceNum.ToString().
                            DeleteTrace((TraceEnum)Enum.Parse(typeof(TraceEnum), responseGridView.Rows[row.Index].Cells["traceNumCol"].Value.ToString()));
                            traceCountToBeDeleted--;
                        }
                    }
                    // Every row's delete mark is cleared, including marked rows that were kept
                    // because they were the last trace.
                    row.Cells[8].Value = false;
                }
                CheckBoxAllToBeDeleted.Checked = false;
                ButtonDeleteResponses.Enabled = false;
                // If the deletions left no row included, the first visible response is included,
                // so at least one trace stays included.
                if (NoResponsesIncluded())
                {
                    IncludeFirstVisibleResponse();
                }
                // Refreshes which response can be added next, and the add button's state, now that
                // traces have been removed.
                GetCandidateResponseToAddAndUpdateButton();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }
        #endregion

        #region Confirm Actions Dialog for Delete/Add Responses

        private DialogResult ConfirmDeleteResponses()
        {

            return DialogResult.OK;
        }
        #endregion


        #region Freqency Channel Updaters

        /// <summary>
        /// Each frequency text box handler passes itself to ShowIfOutOfRangeFreq, so the sender
        /// must be a TextBoxNumeric.
        /// </summary>
        private void tone1SVFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowIfOutOfRangeFreq(sender, e);
        }


        private void tone1SweptFreqStartTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowIfOutOfRangeFreq(sender, e);
        }

        /// <summary>
        /// Converts the entered value to MKS units using the box's terminator type and prefix,
        /// truncates it to a whole number, and asks ValidateFrequency to fill in the minimum and
        /// maximum. The comparison uses the unconverted IntrinsicChVal, so any change
        /// ValidateFrequency makes to freq through ref does not affect the colour.
        /// </summary>
        private void ShowIfOutOfRangeFreq(object sender, EventArgs e)
        {
            long IntrinsicChVal;
            double tmpVal = (double)((TextBoxNumeric)sender).DecimalVal;
            // The cast to long drops any fractional part of the converted value.
            IntrinsicChVal = (long)AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToMKSUnit(tmpVal, ((TextBoxNumeric)sender).TerminatorType, ((TextBoxNumeric)sender).TerminatorPrefix);
            decimal freq = (decimal)IntrinsicChVal;
            decimal minFreq = new decimal(0);
            decimal maxFreq = new decimal(0);
            ValidateFrequency(ref freq, ref minFreq, ref maxFreq);

            // The bounds are inclusive: a value equal to minFreq or maxFreq counts as in range and
            // is shown in black.
            if ((decimal)IntrinsicChVal < minFreq || (decimal)IntrinsicChVal > maxFreq)
            {
                ((TextBox)sender).ForeColor = Color.Red;
                RefreshSrcToolTip.SetToolTip((TextBox)sender, "Out of Range");
            }
            else
            {
                ((TextBox)sender).ForeColor = Color.Black;
                // An in-range value clears any earlier "Out of Range" tooltip left on the box.
                RefreshSrcToolTip.SetToolTip((TextBox)sender, string.Empty);
            }
        }

        private void tone1SweptFreqStopTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowIfOutOfRangeFreq(sender, e);
        }

        private void tone2SweptFreqStartTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowIfOutOfRangeFreq(sender, e);
        }

        private void tone2SweptFreqStopTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowIfOutOfRangeFreq(sender, e);
        }


        #endregion

        #region  Actions from GridView Chkbox Delete events

        /// <summary>
        /// If all rows marked for delete, check the delete all
        /// </summary>
        private void AdjustCheckBoxDeleteAll()
        {
            if (AllResponsesToBeDeleted())
            {
                CheckBoxAllToBeDeleted.Checked = true;
            }
            else
            {
                CheckBoxAllToBeDeleted.Checked = false;
            }
        }

        /// <summary>
        /// if all rows are included check it.
        /// </summary>
        private void AdjustCheckBoxIncludeAll()
        {
            CheckBoxAllIncluded.Checked = AllResponsesIncluded();
        }

        #endregion

        #region Response Config: All "config" Methods on Grid Events

        /// <summary>
        /// handling the delete operation based on delete icon
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void responseGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Counts visible named rows, stopping once it reaches 2 because it only needs to know
            // whether more than one exists. With fewer than 2 it returns before deleting anything
            // or resyncing the select-all checkboxes.
            try
            {
                int traceCountToBeDeleted = 0;
                foreach (DataGridViewRow row in this.responseGridView.Rows)
                {

                    // check whether this trace will be deleted
                    if (row.Visible && row.Cells["traceNameCol"].Value != null)
                    {
                        traceCountToBeDeleted++;
                    }
                    if (traceCountToBeDeleted > 1)
                    {
                        break;
                    }
                }
                // we have less than 2 traces to delete, return
                if (traceCountToBeDeleted < 2)
                {
                    return;
                }

                DataGridView senderGrid = (DataGridView)sender;
                DataGridViewCellEventArgs ce = e;
                // always process the delete row.
                if (((DataGridView)sender).Rows[ce.RowIndex].Cells["traceNameCol"].Value != null && ce.ColumnIndex == 8)
                {
                    DeleteTrace((TraceEnum)Enum.Parse(typeof(TraceEnum), responseGridView.Rows[e.RowIndex].Cells["traceNumCol"].Value.ToString()));
                    GetCandidateResponseToAddAndUpdateButton();
                }
                // The select-all checkboxes are resynced even when no delete happened, since a
                // double-click may also have changed a cell.
                AdjustCheckBoxDeleteAll();
                AdjustCheckBoxIncludeAll();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while handling CellContent_Click in IMDConfig.cs", ex);
            }
        }


        #region GridView Selection event handlers for IMD 

        

        #region UpdateSelectedTraceName()
       

        /// <summary>
        /// Rebuilds the selected row's trace name from its responseCollection entry. It relies on
        /// SelectedRow having been set by the cell-click handler, and on row indexes matching
        /// TraceEnum values.
        /// </summary>
        private void UpdateSelectedTraceName(object sender, EventArgs e)
        {
            try
            {                

                responseGridView.Rows[SelectedRow].Cells["traceNameCol"].Value = applyIMDView.GetAppropriateResponseString(responseCollection[(TraceEnum)SelectedRow]);   
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        #endregion

        #region UpdateSelectedCellText()

        /// <summary>
        /// The sender must be a RadioButton; its Text goes into the cell chosen by the last cell
        /// click. The trace is then marked modified, UpdateSingleGrid refreshes that trace, and the
        /// name is rebuilt from the model. Each radio handler calls this whether its button became
        /// checked or unchecked, but only a checked button changes the model.
        /// </summary>
        private void UpdateSelectedCellText(object sender, EventArgs e)
        {
            try
            {  
                responseGridView.Rows[SelectedRow].Cells[SelectedCol].Value = ((RadioButton)sender).Text;
                isTraceModified[SelectedRow] = true;
                UpdateSingleGrid((TraceEnum)SelectedRow);
                responseGridView.Rows[SelectedRow].Cells["traceNameCol"].Value = applyIMDView.GetAppropriateResponseString(responseCollection[(TraceEnum)SelectedRow]);
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }
        #endregion

        #region RefPlane selection handlers

        /// <summary>
        /// The radio handlers that follow all share one pattern: write the model value for
        /// SelectedRow only when the button is checked, then refresh the selected cell and the
        /// trace name.
        /// </summary>
        private void RadioButtonInput_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonInput.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].RefPlane = IMDResponseRefPlaneEnum.INPUT;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonOutput.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].RefPlane = IMDResponseRefPlaneEnum.OUTPUT;
            }
            UpdateSelectedCellText(sender, e);
        }

        #endregion

        #region Response selection handlers

        private void RadioButtonTypeTonePower_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonTypeTonePower.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMType = IMDResponseIMTypeEnum.TYPE_TONE_POWER;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonTypeRelativeToCarrier_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonTypeRelativeToCarrier.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMType = IMDResponseIMTypeEnum.TYPE_REL_TO_CARRIER;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonTypeIP_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonTypeIP.Checked)
            {
                // Choosing IP moves an order-1 response to order 3; any other order is kept.
                responseCollection[(TraceEnum)SelectedRow].IMType = IMDResponseIMTypeEnum.IP;
                if (responseCollection[(TraceEnum)SelectedRow].IMOrder == IMDResponseIMOrderEnum.ORDER_1)
                {
                    responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_3;
                }
            }
            UpdateSelectedCellText(sender, e);
        }


        private void RadioButtonTypeToneGain_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonTypeToneGain.Checked)
            {
                // Choosing gain always forces order 1 and the lower-frequency side, overriding the
                // row's previous order and side.
                responseCollection[(TraceEnum)SelectedRow].IMType = IMDResponseIMTypeEnum.GAIN;
                responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_1;                
                responseCollection[(TraceEnum)SelectedRow].IMSide = IMDResponseIMSideEnum.LOWER_FREQ;
            }

            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonTypeAsymmetry_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonTypeAsymmetry.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMType = IMDResponseIMTypeEnum.ASYMMETRY;
                // Asymmetry replaces an average side with the lower-frequency side; any other side
                // is kept.
                if (responseCollection[(TraceEnum)SelectedRow].IMSide == IMDResponseIMSideEnum.AVERAGE)
                {
                    responseCollection[(TraceEnum)SelectedRow].IMSide = IMDResponseIMSideEnum.LOWER_FREQ;
                }
            }
            UpdateSelectedCellText(sender, e);
        }

        #endregion 

        #region Order selection handlers

        private void RadioButtonOrder1_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonOrder1.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_1;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonOrder2_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonOrder2.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_2;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonOrder3_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonOrder3.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_3;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonOrder5_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonOrder5.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_5;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonOrder7_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonOrder7.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_7;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonOrder9_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonOrder9.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMOrder = IMDResponseIMOrderEnum.ORDER_9;
            }
            UpdateSelectedCellText(sender, e);
        }
        #endregion

        #region  Side selection handlers

        private void RadioButtonLowerFreq_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonLowerFreq.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMSide = IMDResponseIMSideEnum.LOWER_FREQ;
            }
            UpdateSelectedCellText(sender, e);
        }
        private void RadioButtonHigherFreq_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonHigherFreq.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMSide = IMDResponseIMSideEnum.HIGHEST_FREQ;
            }
            UpdateSelectedCellText(sender, e);
        }
        private void RadioButtonAvgPower_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonAvgPower.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMSide = IMDResponseIMSideEnum.AVERAGE;
            }
            UpdateSelectedCellText(sender, e);
        }
        private void RadioButtonMinPower_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonMinPower.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMSide = IMDResponseIMSideEnum.MINIMUM;
            }
            UpdateSelectedCellText(sender, e);
        }
        private void RadioButtonMaxPower_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonMaxPower.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].IMSide = IMDResponseIMSideEnum.MAXIMUM;
            }
            UpdateSelectedCellText(sender, e);
        }

        #endregion

        #region Ref Type handlers

        private void RadioButtonRefLowerFreq_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonRefLowerFreq.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].RefType = IMDResponseRefTypeEnum.LOWER_FREQ;
            }
            UpdateSelectedCellText(sender, e);
        }

        private void RadioButtonRefHigherFreq_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonRefHigherFreq.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].RefType = IMDResponseRefTypeEnum.HIGHEST_FREQ;
            }
            UpdateSelectedCellText(sender, e);
        }
        private void RadioButtonRefAvgPower_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonRefAvgPower.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].RefType = IMDResponseRefTypeEnum.AVERAGE;
            }
            UpdateSelectedCellText(sender, e);
        }
        private void RadioButtonRefMinPower_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonRefMinPower.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].RefType = IMDResponseRefTypeEnum.MINIMUM;
            }
            UpdateSelectedCellText(sender, e);
        }
        private void RadioButtonRefMaxPower_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButtonRefMaxPower.Checked)
            {
                responseCollection[(TraceEnum)SelectedRow].RefType = IMDResponseRefTypeEnum.MAXIMUM;
            }
            UpdateSelectedCellText(sender, e);
        }
        #endregion

        #endregion
        #region Response Cell Click Handler

        /// <summary>
        /// Hides the editor group boxes of the response table's cells (type, order, side,
        /// reference plane, reference tone) before one of them is shown for the clicked cell.
        /// </summary>
        private void HideResponseConfigGroupBoxes()
        {
            GroupBoxResponseType.Visible = false;
            GroupBoxResponseOrder.Visible = false;
            GroupBoxSide.Visible = false;
            GroupBoxRefPlane.Visible = false;
            GroupBoxRefTone.Visible = false;
        }

        /// <summary>
        /// Stores the clicked row and column in SelectedRow and SelectedCol, which the radio
        /// handlers later use. SelectedRow is assigned before the header check, so a header click
        /// leaves it at -1. Clicks on a header row or header column return before any group box or
        /// checkbox changes.
        /// </summary>
        private void responseGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                DataGridView senderGrid = (DataGridView)sender;
                DataGridViewCellEventArgs ce = e;
                // determine columns and act appropriately.
                SelectedRow = ce.RowIndex;
                if (SelectedRow < 0)
                {
                    return;
                }

                SelectedCol = ce.ColumnIndex;
                if (SelectedCol < 0)
                {
                    return;
                }
                string colName = responseGridView.Columns[SelectedCol].Name;
                // Column names are compared upper-cased, so the match is case-insensitive.
                switch (colName.ToUpper())
                {
                    case "RESPONSECOL":
                        {
                            // If the type box is already visible, the hide-and-show step is
                            // skipped, but its contents are still re-adjusted for the newly
                            // selected row.
                            if (!GroupBoxResponseType.Visible)
                            {
                                HideResponseConfigGroupBoxes();
                                GroupBoxResponseType.Visible = true;
                            }
                            this.AdjustGroupBoxResponseType();
                            break;
                        }
                    case "ORDERCOL":
                        {
                            HideResponseConfigGroupBoxes();
                            // order change.
                            GroupBoxResponseOrder.Visible = true;
                            AdjustGroupBoxResponseOrder();
                            break;
                        }
                    case "SIDECOL":
                        {
                            HideResponseConfigGroupBoxes();
                            // side change.
                            GroupBoxSide.Visible = true;
                            AdjustGroupBoxResponseSide();
                            break;
                        }
                    case "REFPLANECOL":
                        {
                            HideResponseConfigGroupBoxes();
                            // refplane change.
                            GroupBoxRefPlane.Visible = true;
                            AdjustGroupBoxRefPlane();
                            break;
                        }
                    case "REFTONECOL":
                        {
                            HideResponseConfigGroupBoxes();
                            // ref tone change.
                            GroupBoxRefTone.Visible = true;
                            AdjustGroupBoxRefTone();
                            break;
                        }
                    case "CHKINCLUDETRACE":
                        {
                            HideResponseConfigGroupBoxes();
                            ((DataGridView)sender).Rows[ce.RowIndex].Cells["ChkIncludeTrace"].Value = !(bool)((DataGridView)sender).Rows[ce.RowIndex].Cells["ChkIncludeTrace"].Value;                            
                            break;
                        }
                    case "CHKDELETETRACE":
                        {
                            HideResponseConfigGroupBoxes();
                            // delete flag if name is present
                            if (((DataGridView)sender).Rows[ce.RowIndex].Cells["traceNameCol"].Value != null)
                            {
                                ((DataGridView)sender).Rows[ce.RowIndex].Cells["ChkDeleteTrace"].Value = !(bool)((DataGridView)sender).Rows[ce.RowIndex].Cells["ChkDeleteTrace"].Value;
                            }
                            // if delete is to be performed.

                            if ((bool)((DataGridView)sender).Rows[ce.RowIndex].Cells["ChkDeleteTrace"].Value)
                            {
                                // Any marked row enables the delete button; it is disabled only
                                // when no row in the grid remains marked.
                                ButtonDeleteResponses.Enabled = true;
                            }
                            else
                            {
                                // check whether there are responses to be deleted and disable it accordingly
                                if (NoResponsesToBeDeleted())
                                {
                                    ButtonDeleteResponses.Enabled = false;
                                }
                            }
                            // Resyncs the delete-all checkbox with the row marks after this
                            // toggle.
                            AdjustCheckBoxDeleteAll();
                            break;
                        }
                    default:
                        {
                            HideResponseConfigGroupBoxes();
                            break;
                        }
                }



                // Runs after every cell click: if no row is included, the clicked row is forced
                // back to included. For example, unticking the last included row re-ticks it at
                // once.
                if (NoResponsesIncluded())
                {
                    ((DataGridView)sender).Rows[ce.RowIndex].Cells["ChkIncludeTrace"].Value = true;
                }
                // Resyncs the include-all checkbox with the row flags after any include change.
                AdjustCheckBoxIncludeAll();
                // A click on a button column deletes the row's trace after confirmation, unless
                // the visible-row count kept by the row-state handler is exactly 1, in which case
                // an error box is shown instead.
                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    if (this.responseGridViewVisibleRowCount == 1)
                        MessageBox.Show("Minimum 1 trace is required. Cannot delete the trace.", "Cannot delete trace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        // The prompt names the trace by the number text in its row; only OK goes
                        // on to delete.
                        DialogResult cancelAddResetResponses = MessageBox.Show("Trace '" + responseGridView.Rows[e.RowIndex].Cells["traceNumCol"].Value.ToString() + "' will be deleted. Do you want to continue?", "Delete Trace?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (cancelAddResetResponses == DialogResult.OK)
                        {
                            DeleteTrace((TraceEnum)Enum.Parse(typeof(TraceEnum), responseGridView.Rows[e.RowIndex].Cells["traceNumCol"].Value.ToString()));
                            // Refreshes the add candidate and the add button after the trace is
                            // removed.
                            GetCandidateResponseToAddAndUpdateButton();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while handling CellContent_Click in IMDConfig.cs", ex);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// empty button event handler for nothing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #endregion
    }
}
