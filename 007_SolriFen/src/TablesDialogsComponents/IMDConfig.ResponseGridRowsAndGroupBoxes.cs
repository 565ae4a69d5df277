/*
 * Manages the IMD response grid and the option group boxes for the selected response. The grid
 * holds one row per trace, and a row's index is used directly as its trace enum value. A response
 * is added by making the first hidden row visible, and the Add Response button is relabelled or
 * disabled whenever rows are added or removed. Entering certain columns highlights the current
 * cell and saves its colours so CellLeave can restore them. When the reference plane, reference
 * tone, side or order group box becomes visible, its radio buttons are enabled to match the IM
 * type of the response at SelectedRow. Most handlers catch exceptions and log them to the event
 * log rather than letting them propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents
{
    public partial class IMDConfig : SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl
    {
        private void responseGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // The column is found from SelectedCol, not from e.ColumnIndex, so the check
                // depends on SelectedCol already naming the entered column.
                string colname = responseGridView.Columns[SelectedCol].Name;

                switch (colname.ToUpper())
                {
                    case "RESPONSECOL":
                    case "ORDERCOL":
                    case "SIDECOL":
                    case "REFPLANECOL":
                    case "REFTONECOL":
                        // Only these five columns are highlighted; entering any other column does
                        // nothing here.
                        if (responseGridView.CurrentCell != null)
                        {
                            // The old colours are saved before the cell is painted, because
                            // CellLeave puts these saved values back.
                            this.SelectedCellBackColor = responseGridView.CurrentCell.Style.BackColor;
                            this.SelectedCellForeColor = responseGridView.CurrentCell.Style.ForeColor;

                            responseGridView.CurrentCell.Style.BackColor = System.Drawing.Color.MidnightBlue;
                            responseGridView.CurrentCell.Style.ForeColor = System.Drawing.Color.White;
                        }
                        // After highlighting, the same handling as a click on the cell runs, even
                        // when CurrentCell is null.
                        this.responseGridView_CellClick(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }

        }
        /// <summary>
        /// Returns first invisible row index or -1 if not exists.
        /// </summary>
        /// <returns></returns>
        private int GetFirstInvisibleRow()
        {
            // Counts visible rows from the top and stops at the first hidden one. For example, if
            // rows 0 to 2 are visible and row 3 is hidden, the result is 3, the index of that
            // hidden row.
            int firstInvisibleRow = 0;
            try
            {
                foreach (DataGridViewRow row in responseGridView.Rows)
                {
                    if (row.Visible == false) break;
                    firstInvisibleRow++;
                }

            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }

            // Only a count of exactly 16 turns into -1, which disables adding. If the loop throws,
            // the partial count reached so far is returned.
            if (firstInvisibleRow == 16)// No more response to add
                return -1;
            return firstInvisibleRow;

        }


        /// <summary>
        /// Set the height of the rows.
        /// </summary>
        private void UpdateGridViewRowHeight()
        {
            // Every row is set to 30 pixels, including rows that already had that height.
            foreach (DataGridViewRow row in responseGridView.Rows)
            {
                row.Height = 30;
            }
        }

        private void responseGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            try
            {
                // Heights are reset for the whole grid on each add, then the Add button is
                // refreshed from the first hidden row.
                UpdateGridViewRowHeight();

                int firstInvisibleRow = GetFirstInvisibleRow();

                UpdateAddResponseButton(firstInvisibleRow);
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }


        private void UpdateAddResponseButton(int FirstInvisibleRow)
        {
            if (FirstInvisibleRow >= 0)
            {
                // The label is one-based. For example, a first hidden row of 3 gives "(+)Add"
                // followed by a line break and "(TR 4)".
                this.ButtonAddResponse.Text = "(+)Add \n(TR "+ (FirstInvisibleRow + 1).ToString() + ")";
                ButtonAddResponse.Enabled = true;
            }
            else
            {
                this.ButtonAddResponse.Text = "(+)Add Response";
                ButtonAddResponse.Enabled = false;
            }

        }

        private void responseGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Removal does not touch row heights; it only refreshes the Add button.
                int firstInvisibleRow = GetFirstInvisibleRow();

                UpdateAddResponseButton(firstInvisibleRow);
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }

        }
        private void ButtonAddResponse_Click(object sender, EventArgs e)
        {
 
            try
            {
                int firstInvisibleRow = GetFirstInvisibleRow();

                // A result of -1 skips the whole add, so clicking while every response is shown
                // changes nothing except row heights.
                if (firstInvisibleRow >= 0)// IF available default response for TR x
                {
                    MTEnum.IMDResponseConfig config = new MTEnum.IMDResponseConfig();
                    //Setting flag as true we want to force set this response   as "TR"+((int)trace+1).
                    bool ForceResetResponse = true;
                    // The row index is cast straight to a trace, so row n always gets trace n's
                    // default configuration. Both config and the flag are passed by ref, so
                    // GetDefaultValue can change either one.
                    applyIMDView.ResponseSetups[(MTEnum.TraceEnum)firstInvisibleRow].GetDefaultValue((MTEnum.TraceEnum)firstInvisibleRow, ref config, ref ForceResetResponse);
                    resetResponseConfigforTrace((MTEnum.TraceEnum)firstInvisibleRow, config, false);
                    // Ticking ChkIncludeTrace and setting isTraceModified both mark the new
                    // response as changed.
                    responseGridView.Rows[firstInvisibleRow].Cells["ChkIncludeTrace"].Value = true; //Marking Response to be updated in LCM
                    responseGridView.Rows[firstInvisibleRow].Visible = true;
                    this.isTraceModified[firstInvisibleRow] = true;
                    // The button is refreshed here as well, because showing a row does not raise
                    // RowsAdded.
                    GetCandidateResponseToAddAndUpdateButton();
                }
                UpdateGridViewRowHeight();
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        private void GroupBoxRefPlane_VisibleChanged(object sender, EventArgs e)
        {
              try
              {
                    // Acts only when the box becomes visible; hiding it leaves the radio buttons
                    // as they were.
                    if (this.GroupBoxRefPlane.Visible == false)
                        return;

                    // Input and Output are enabled only when the selected response is IM1 or IM3;
                    // every other IM type disables both.
                    bool unsupportedIMOrder = (this.responseCollection[(MTEnum.TraceEnum)SelectedRow].IMType == MTEnum.IMDResponseIMTypeEnum.IM1 ||
                                        this.responseCollection[(MTEnum.TraceEnum)SelectedRow].IMType == MTEnum.IMDResponseIMTypeEnum.IM3);

                    if (unsupportedIMOrder)
                    {
                        this.RadioButtonInput.Enabled = true;
                        this.RadioButtonOutput.Enabled = true;
                    }
                    else
                    {
                        this.RadioButtonInput.Enabled = false;
                        this.RadioButtonOutput.Enabled = false;
                    }
                
              }
                catch (Exception ex)
                {
                    ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
                }
        }
        private void GroupBoxRefTone_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.GroupBoxRefTone.Visible == false) return;

                // All five reference-tone buttons are enabled only for IM2 or IM3; any other IM
                // type disables all five.
                bool supportedIMOrder = (this.responseCollection[(MTEnum.TraceEnum)SelectedRow].IMType == MTEnum.IMDResponseIMTypeEnum.IM2 ||
                                        this.responseCollection[(MTEnum.TraceEnum)SelectedRow].IMType == MTEnum.IMDResponseIMTypeEnum.IM3);

                if (supportedIMOrder)
                {
                    this.RadioButtonRefAvgPower.Enabled = true;
                    this.RadioButtonRefHigherFreq.Enabled = true;
                    this.RadioButtonRefLowerFreq.Enabled = true;
                    this.RadioButtonRefMaxPower.Enabled = true;
                    this.RadioButtonRefMinPower.Enabled = true;
                }
                else
                {
                    this.RadioButtonRefAvgPower.Enabled = false;
                    this.RadioButtonRefHigherFreq.Enabled = false;
                    this.RadioButtonRefLowerFreq.Enabled = false;
                    this.RadioButtonRefMaxPower.Enabled = false;
                    this.RadioButtonRefMinPower.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        private void GroupBoxSide_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.GroupBoxSide.Visible == false) return;

                switch (this.responseCollection[(MTEnum.TraceEnum)SelectedRow].IMType)
                {
                    // A Tone response allows only the lower-frequency side, which is enabled and
                    // forced checked.
                    case MTEnum.IMDResponseIMTypeEnum.Tone:
                        RadioButtonAvgPower.Enabled = false;
                        RadioButtonHigherFreq.Enabled = false;
                        RadioButtonMaxPower.Enabled = false;
                        RadioButtonMinPower.Enabled = false;
                        RadioButtonLowerFreq.Enabled = true;
                        RadioButtonLowerFreq.Checked = true;
                        break;
                    case MTEnum.IMDResponseIMTypeEnum.Harmonic:
                        // If average power was checked, lower frequency is checked first, so a
                        // button that is about to be disabled is not left selected.
                        if (RadioButtonAvgPower.Checked)
                        {
                            RadioButtonAvgPower.Checked = false;
                            RadioButtonLowerFreq.Checked = true;
                        }
                        RadioButtonAvgPower.Enabled = false;
                        RadioButtonHigherFreq.Enabled = true;
                        RadioButtonMaxPower.Enabled = true;
                        RadioButtonMinPower.Enabled = true;
                        RadioButtonLowerFreq.Enabled = true;
                        break;
                    // All other IM types enable every side button and keep the current choice.
                    default:
                        RadioButtonAvgPower.Enabled = true;
                        RadioButtonHigherFreq.Enabled = true;
                        RadioButtonMaxPower.Enabled = true;
                        RadioButtonMinPower.Enabled = true;
                        RadioButtonLowerFreq.Enabled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        private void GroupBoxResponseOrder_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.GroupBoxResponseOrder.Visible == false) return;

                switch (this.responseCollection[(MTEnum.TraceEnum)SelectedRow].IMType)
                {
                    // A Tone response allows only order 1, which is enabled and forced checked.
                    case MTEnum.IMDResponseIMTypeEnum.Tone:
                        RadioButtonOrder2.Enabled = false;
                        RadioButtonOrder3.Enabled = false;
                        RadioButtonOrder5.Enabled = false;
                        RadioButtonOrder7.Enabled = false;
                        RadioButtonOrder9.Enabled = false;
                        RadioButtonOrder1.Enabled = true;
                        RadioButtonOrder1.Checked = true;
                        break;
                    case MTEnum.IMDResponseIMTypeEnum.IM3:
                        RadioButtonOrder2.Enabled = true;
                        RadioButtonOrder3.Enabled = true;
                        RadioButtonOrder5.Enabled = true;
                        RadioButtonOrder7.Enabled = true;
                        RadioButtonOrder9.Enabled = true;
                        // Order 3 replaces order 1 only when both the radio button and the stored
                        // response say order 1. If only the radio button does, order 1 is just
                        // unchecked below.
                        if(RadioButtonOrder1.Checked && this.responseCollection[(MTEnum.TraceEnum)SelectedRow].IMOrder == MTEnum.IMDResponseIMOrderEnum.Order_1)
                        {
                            RadioButtonOrder3.Checked = true;
                        }
                        RadioButtonOrder1.Enabled = false;
                        RadioButtonOrder1.Checked = false;
                        break;
                    // All other IM types enable every order button without changing which one is
                    // checked.
                    default:
                        RadioButtonOrder1.Enabled = true;
                        RadioButtonOrder2.Enabled = true;
                        RadioButtonOrder3.Enabled = true;
                        RadioButtonOrder5.Enabled = true;
                        RadioButtonOrder7.Enabled = true;
                        RadioButtonOrder9.Enabled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        private void responseGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // CurrentCell is still the cell being left, so it gets back the colours CellEnter
                // last saved. A null CurrentCell throws, and that exception is logged.
                responseGridView.CurrentCell.Style.BackColor = SelectedCellBackColor;
                responseGridView.CurrentCell.Style.ForeColor = SelectedCellForeColor;
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception Caught while configuring IMDConfig controls", ex);
            }
        }

        private void IMDConfig_Shown(object sender, EventArgs e)
        {
        }

        private void tone2SVFreqTextBox_TextChanged(object sender, EventArgs e)
        {
            // Each text change runs the same out-of-range frequency check as the other frequency
            // inputs that share ShowIfOutOfRangeFreq.
            ShowIfOutOfRangeFreq(sender, e);
        }
    }
}
