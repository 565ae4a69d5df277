using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Start dialog of the differential noise figure combiner collects (single-ended DUT or
    /// swapped DUT). Start returns OK and Close returns Cancel; the noise cal menu runs the
    /// collect. For a single-ended collect with option 48 the user may collect both VNA B1 and
    /// VNA B2 at once (PerformBothVNAB1VNAB2).
    /// </summary>
    public class ReceiverCalDlg : BaseDialogControl
    {
        private readonly Label noteLabel = new Label();
        private readonly CheckBox bothCheckBox = new CheckBox();

        public ReceiverCalDlg()
        {
            Button startButton = new Button();
            startButton.Text = "Start";
            startButton.Font = new Font("Microsoft Sans Serif", 9F);
            startButton.Location = new Point(40, 120);
            startButton.Size = new Size(144, 39);
            startButton.Click += delegate { DialogResult = DialogResult.OK; Close(); };

            Button closeButton = new Button();
            closeButton.Text = "Close";
            closeButton.Font = new Font("Microsoft Sans Serif", 9F);
            closeButton.Location = new Point(220, 120);
            closeButton.Size = new Size(144, 39);
            closeButton.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };

            noteLabel.Location = new Point(20, 15);
            noteLabel.Size = new Size(370, 60);
            bothCheckBox.Location = new Point(20, 80);
            bothCheckBox.Size = new Size(370, 24);
            bothCheckBox.Text = "Collect both VNA B1 and VNA B2";

            scrollablePanel.Controls.Add(noteLabel);
            scrollablePanel.Controls.Add(bothCheckBox);
            scrollablePanel.Controls.Add(startButton);
            scrollablePanel.Controls.Add(closeButton);
            ClientSize = new Size(410, 180);
            Text = "Receiver Cal";
        }

        /// <summary>True when the user chose to collect both VNA B1 and VNA B2.</summary>
        public bool PerformBothVNAB1VNAB2
        {
            get { return bothCheckBox.Visible && bothCheckBox.Checked; }
        }

        /// <summary>
        /// Sets the title and the note for the collect; the both-receivers choice is offered only
        /// for a single-ended collect with option 48, starting as bothChecked.
        /// </summary>
        public void SetTitle(string titleString, bool isOption48Present, bool bothChecked, GUIEnum.NFCalTypeUseInNFRcvrCalDlg calType)
        {
            bool swapped = calType == GUIEnum.NFCalTypeUseInNFRcvrCalDlg.CombinerSwapped;
            string receiver = calType == GUIEnum.NFCalTypeUseInNFRcvrCalDlg.CombinerSEDUTVNAB1 ? "VNA B1" : "VNA B2";
            if (titleString != null)
                Text = (isOption48Present && !swapped) ? titleString + " (" + receiver + ")" : titleString;
            noteLabel.Text = swapped
                ? "Connect the DUT with its ports swapped, then press Start."
                : "Connect the single-ended DUT to the " + receiver + " receiver, then press Start.";
            bothCheckBox.Visible = isOption48Present && !swapped;
            bothCheckBox.Checked = bothChecked;
        }
    }
}
