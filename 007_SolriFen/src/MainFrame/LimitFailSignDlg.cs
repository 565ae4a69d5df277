/*
 * Borderless, topmost window without a taskbar button: a PASS label and a FAIL label share the
 * same top rectangle, and a channel label sits below them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.MainFrame
{
    /// <summary>
    /// The limit test sign: PASS, or FAIL with the failing channels. MainForm sets which labels
    /// are visible on each timer tick.
    /// </summary>
    public class LimitFailSignDlg : Form
    {
        /// <summary>
        /// Public so the owner can toggle Visible and set failChannelLabel.Text directly; with PASS
        /// and FAIL overlapping, only one should be visible at a time.
        /// </summary>
        public Label limitPassLabel = new Label();
        public Label limitFailLabel = new Label();
        public Label failChannelLabel = new Label();

        public LimitFailSignDlg()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(160, 70);
            // One bold font object is shared by the PASS and FAIL labels.
            Font bold = new Font("Tahoma", 18F, FontStyle.Bold);
            limitPassLabel.Text = "PASS";
            limitPassLabel.ForeColor = Color.Green;
            limitFailLabel.Text = "FAIL";
            limitFailLabel.ForeColor = Color.Red;
            foreach (Label label in new[] { limitPassLabel, limitFailLabel })
            {
                label.Font = bold;
                label.TextAlign = ContentAlignment.MiddleCenter;
                // Identical bounds make the two labels cover each other exactly.
                label.SetBounds(0, 0, 160, 40);
            }
            failChannelLabel.SetBounds(0, 42, 160, 24);
            failChannelLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.AddRange(new Control[] { limitPassLabel, limitFailLabel, failChannelLabel });
        }
    }
}
