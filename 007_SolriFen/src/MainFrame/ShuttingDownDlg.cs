/*
 * Fixed, topmost dialog without a control box. Its OK and Cancel buttons set DialogResult, and
 * Enter and Esc map to them through AcceptButton and CancelButton.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.MainFrame
{
    /// <summary>
    /// Asks whether to exit (OK or Cancel) and, while the application closes, shows the closing
    /// message.
    /// </summary>
    public class ShuttingDownDlg : Form
    {
        private readonly Label messageLabel = new Label();

        public ShuttingDownDlg()
        {
            Text = "Shut Down";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With Manual placement the form opens at its Location property, so the caller must
            // position it.
            StartPosition = FormStartPosition.Manual;
            MaximizeBox = MinimizeBox = false;
            // With no control box, the buttons, Enter and Esc are the only ways to close it.
            ControlBox = false;
            TopMost = true;
            ClientSize = new Size(320, 110);
            messageLabel.SetBounds(10, 10, 300, 50);
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(75, 72, 75, 26);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(170, 72, 75, 26);
            Controls.AddRange(new Control[] { messageLabel, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Reads and writes the label's text directly, so it can be changed while the dialog is
        /// open.
        /// </summary>
        public string DialogMessage
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }
    }
}
