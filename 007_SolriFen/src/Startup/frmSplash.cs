using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.Startup
{
    /// <summary>
    /// Splash screen shown while the main window starts. MainForm shows it from its own STA
    /// thread and reports to it from the main thread, so every update goes through the form's
    /// own thread once its handle exists.
    /// </summary>
    public class frmSplash : Form
    {
        private readonly Label statusLabel = new Label();
        private readonly Label swVersionLabel = new Label();
        private readonly Label dspVersionLabel = new Label();

        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(480, 200);
            BackColor = Color.White;
            foreach (Label label in new[] { statusLabel, swVersionLabel, dspVersionLabel })
            {
                label.Dock = DockStyle.Bottom;
                label.Height = 24;
                Controls.Add(label);
            }
        }

        /// <summary>Sets the status text; used before the form is shown.</summary>
        public void SetStatus(string status)
        {
            DisplayStatus(LabelType.Status, status);
        }

        /// <summary>Shows the text on the label of the given kind.</summary>
        public void DisplayStatus(LabelType type, string text)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new Action<LabelType, string>(DisplayStatus), type, text);
                return;
            }
            Label label = type == LabelType.SWVersion ? swVersionLabel : type == LabelType.DSPVersion ? dspVersionLabel : statusLabel;
            label.Text = text;
        }

        /// <summary>Closes the splash screen from any thread.</summary>
        public void CloseSplashScreen()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new Action(CloseSplashScreen));
                return;
            }
            Close();
        }
    }
}
