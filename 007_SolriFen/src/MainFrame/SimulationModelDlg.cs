/*
 * Fixed dialog listing four model names with the first preselected. OK and Cancel set
 * DialogResult, and ModelSelected turns it into a list index or -1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.MainFrame
{
    /// <summary>
    /// Asks which instrument model to simulate. ModelSelected is the index in the list
    /// (0 MS46522, 1 MS46524, 2 MS46322, 3 MS46121A), or -1 when the dialog is cancelled.
    /// </summary>
    public class SimulationModelDlg : Form
    {
        private readonly ListBox modelList = new ListBox();

        public SimulationModelDlg()
        {
            Text = "Simulation Model";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(260, 150);
            modelList.Items.AddRange(new object[] { "MS46522", "MS46524", "MS46322", "MS46121A" });
            // Because a model is always preselected, OK yields an index from 0 to 3.
            modelList.SelectedIndex = 0;
            modelList.SetBounds(10, 10, 240, 90);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(90, 112, 75, 26);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(175, 112, 75, 26);
            Controls.AddRange(new Control[] { modelList, ok, cancel });
            AcceptButton = ok;
            // Esc, Cancel and the title-bar close button all leave DialogResult other than OK,
            // which ModelSelected reports as -1.
            CancelButton = cancel;
        }

        public int ModelSelected
        {
            // Only meaningful after the dialog has closed; while it is open DialogResult is None,
            // so this returns -1.
            get { return DialogResult == DialogResult.OK ? modelList.SelectedIndex : -1; }
        }
    }
}
