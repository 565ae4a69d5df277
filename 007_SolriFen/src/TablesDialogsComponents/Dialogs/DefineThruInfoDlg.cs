/*
 * Shows each thru of MTCalibrator.TransmissionPorts with its Measure and Reciprocal flags and
 * writes the flags back on OK. The grid and a parallel key list are rebuilt each time events are
 * subscribed. OK copies both check columns back to the thru models by key, flags a commit and
 * closes. Cancel closes without writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Thru setup of a calibration through the external ports test set: for each thru of the
    /// calibrator, whether it is measured and whether it is a reciprocal (unknown) thru. OK writes
    /// the choices to the calibrator.
    /// </summary>
    public class DefineThruInfoDlg : BaseRFCalDialogControl2
    {
        private DataGridView thruGrid;
        private DataGridViewTextBoxColumn thruColumn;
        private DataGridViewCheckBoxColumn includedColumn;
        private DataGridViewCheckBoxColumn reciprocalColumn;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Keys in grid row order, so rows[i] names the thru shown in row i; users cannot add or
        /// delete rows, which keeps the two aligned.
        /// </summary>
        private List<MTEnum.TransmissionPort> rows = new List<MTEnum.TransmissionPort>();

        public DefineThruInfoDlg()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Only on subscribe: reloads the grid so it reflects the calibrator's current flags.
            if (subscribe)
                updateThisForm();
        }

        private void updateThisForm()
        {
            thruGrid.Rows.Clear();
            rows.Clear();
            foreach (KeyValuePair<MTEnum.TransmissionPort, IThruRecipModel> entry in MTCalibrator.TransmissionPorts)
            {
                rows.Add(entry.Key);
                thruGrid.Rows.Add(entry.Key.ToString(), entry.Value.IsIncluded, entry.Value.UseReciprocal);
            }
        }

        private void updateMTVariables()
        {
            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    IThruRecipModel thru = MTCalibrator.TransmissionPorts[rows[i]];
                    // Cells 1 and 2 are the Measure and Reciprocal checkbox columns;
                    // Convert.ToBoolean turns a null cell into false.
                    thru.IsIncluded = Convert.ToBoolean(thruGrid.Rows[i].Cells[1].Value);
                    thru.UseReciprocal = Convert.ToBoolean(thruGrid.Rows[i].Cells[2].Value);
                }
            }
            catch (Exception e)
            {
                WriteErrorToEventLog("Error in updating DefineThruInfo: " + e.Message);
            }
            finally
            {
                // Runs even if a row threw, so thrus written before the error are still committed.
                SendCommit = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit so its new state is read below.
            thruGrid.EndEdit();
            updateMTVariables();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            thruGrid = new DataGridView();
            thruColumn = new DataGridViewTextBoxColumn();
            includedColumn = new DataGridViewCheckBoxColumn();
            reciprocalColumn = new DataGridViewCheckBoxColumn();
            okButton = new Button();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(thruGrid)).BeginInit();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            thruColumn.HeaderText = "Thru";
            thruColumn.ReadOnly = true;
            includedColumn.HeaderText = "Measure";
            reciprocalColumn.HeaderText = "Reciprocal";
            thruGrid.AllowUserToAddRows = false;
            thruGrid.AllowUserToDeleteRows = false;
            thruGrid.RowHeadersVisible = false;
            thruGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            thruGrid.Columns.AddRange(new DataGridViewColumn[] { thruColumn, includedColumn, reciprocalColumn });
            thruGrid.Location = new System.Drawing.Point(12, 12);
            thruGrid.Name = "thruGrid";
            thruGrid.Size = new System.Drawing.Size(330, 200);
            thruGrid.TabIndex = 0;

            okButton.Location = new System.Drawing.Point(186, 222);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(267, 222);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;

            scrollablePanel.Controls.Add(thruGrid);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Size = new System.Drawing.Size(354, 257);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(354, 257);
            toolStripContainer.Size = new System.Drawing.Size(354, 282);

            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(354, 282);
            Name = "DefineThruInfoDlg";
            Text = "Define Thru Info";
            ((System.ComponentModel.ISupportInitialize)(thruGrid)).EndInit();
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
