/*
 * Edits the factory RF cal standards held by SystemControl.FactoryCal.RFCal in two grids: one row
 * per response port and one per thru. Each show refills both grids and their key lists from the
 * models, scaling stored values to display units. OK scales the edited cells back and writes them
 * to the same models by key. The dialog closes only if every cell converts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Standards of the factory RF calibration (SystemControl.FactoryCal.RFCal): the open and short
    /// offset lengths of each port's response standards and the length, loss and loss reference
    /// frequency of each thru (shown in mm, dB/mm and GHz). OK writes them.
    /// </summary>
    public class FactoryRFCalSetupDlg : BaseDialogControl
    {
        private DataGridView portsGrid;
        private DataGridView thrusGrid;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// portKeys[i] and thruKeys[i] name the model shown in row i of portsGrid and thrusGrid;
        /// both lists are refilled together with the rows on each show.
        /// </summary>
        private readonly List<MTEnum.PortNumberEnum> portKeys = new List<MTEnum.PortNumberEnum>();
        private readonly List<MTEnum.TransmissionPort> thruKeys = new List<MTEnum.TransmissionPort>();

        public FactoryRFCalSetupDlg()
        {
            InitializeComponent();
        }

        private IFactoryRFCal RfCal
        {
            get { return SystemControl.FactoryCal.RFCal; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && SystemControl != null)
            {
                portsGrid.Rows.Clear();
                portKeys.Clear();
                foreach (IFactoryRFCalResponseModel p in RfCal.ResponsePorts)
                {
                    portKeys.Add(p.PortID);
                    // Offsets are multiplied by 1e3 for the mm columns, so a stored 0.0025 shows
                    // as 2.5.
                    portsGrid.Rows.Add(p.PortID.ToString(), p.OpenOffsetLength * 1e3, p.ShortOffsetLength * 1e3);
                }
                thrusGrid.Rows.Clear();
                thruKeys.Clear();
                foreach (IFactoryRFCalThruModel t in RfCal.Thrus)
                {
                    thruKeys.Add(t.PortId);
                    // Length uses the same ×1e3 as the offsets. Loss is divided by 1e3 for dB/mm,
                    // so a stored 200 shows as 0.2. The reference frequency is divided by 1e9 for
                    // GHz, so 40e9 shows as 40.
                    thrusGrid.Rows.Add(t.PortId.ToString(), t.Length * 1e3, t.LineLoss / 1e3, t.RefFrequency / 1e9);
                }
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited so the loops below read the typed values.
            portsGrid.EndEdit();
            thrusGrid.EndEdit();
            try
            {
                for (int i = 0; i < portKeys.Count; i++)
                {
                    IFactoryRFCalResponseModel p = RfCal.ResponsePorts[portKeys[i]];
                    // Each conversion inverts the one used when filling the grid, so an unedited
                    // cell writes back its loaded value up to rounding.
                    p.OpenOffsetLength = Convert.ToDouble(portsGrid.Rows[i].Cells[1].Value) / 1e3;
                    p.ShortOffsetLength = Convert.ToDouble(portsGrid.Rows[i].Cells[2].Value) / 1e3;
                }
                for (int i = 0; i < thruKeys.Count; i++)
                {
                    IFactoryRFCalThruModel t = RfCal.Thrus[thruKeys[i]];
                    t.Length = Convert.ToDouble(thrusGrid.Rows[i].Cells[1].Value) / 1e3;
                    t.LineLoss = Convert.ToDouble(thrusGrid.Rows[i].Cells[2].Value) * 1e3;
                    t.RefFrequency = Convert.ToDouble(thrusGrid.Rows[i].Cells[3].Value) * 1e9;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A cell that fails to convert lands here, and the dialog stays open with the
                // message shown. Models written before the failing cell keep their new values.
                WriteErrorToEventLog("Exception caught in okButton_Click of FactoryRFCalSetupDlg.", ex);
                MessageBox.Show(this, ex.Message, "Factory RF Cal Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static DataGridView grid(string[] headers, int top, int height)
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.RowHeadersVisible = false;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The column name is the header with spaces removed; the header text keeps them.
            foreach (string h in headers)
                g.Columns.Add(h.Replace(" ", string.Empty), h);
            // Column 0 shows the key label, which OK never reads back.
            g.Columns[0].ReadOnly = true;
            g.Location = new System.Drawing.Point(12, top);
            g.Size = new System.Drawing.Size(400, height);
            return g;
        }

        private void InitializeComponent()
        {
            portsGrid = grid(new string[] { "Port", "Open Offset (mm)", "Short Offset (mm)" }, 12, 120);
            thrusGrid = grid(new string[] { "Thru", "Length (mm)", "Loss (dB/mm)", "Loss Ref Freq (GHz)" }, 142, 150);
            okButton = new Button();
            cancelButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            okButton.Location = new System.Drawing.Point(256, 302);
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(337, 302);
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;

            scrollablePanel.Controls.AddRange(new Control[] { portsGrid, thrusGrid, okButton, cancelButton });
            scrollablePanel.Size = new System.Drawing.Size(426, 336);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(426, 336);
            toolStripContainer.Size = new System.Drawing.Size(426, 361);
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(426, 361);
            Name = "FactoryRFCalSetupDlg";
            Text = "Factory RF Cal Setup";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
