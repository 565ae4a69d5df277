using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SolriFen.Startup
{
    /// <summary>
    /// Splash screen shown while the main window starts. MainForm shows it from its own STA
    /// thread and reports to it from the main thread, so every update goes through the form's
    /// own thread once its handle exists. Show keeps that thread serving the splash (status
    /// updates, then the close) until MainForm closes it, so the rest of MainForm's splash thread
    /// (its system control checks) runs once the start is done. The thread reads no window
    /// events of its own: a second message loop would take the X events the main thread waits
    /// for while it builds the main window.
    /// </summary>
    public class frmSplash : Form
    {
        private readonly ConcurrentQueue<Action> updates = new ConcurrentQueue<Action>();
        private readonly AutoResetEvent updatesPending = new AutoResetEvent(false);
        private volatile bool serving;
        private volatile bool closeRequested;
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

        /// <summary>Shows the splash and serves it on the calling thread until CloseSplashScreen.</summary>
        public new void Show()
        {
            if (closeRequested)
                return;
            base.Show();
            Refresh();
            foreach (Control label in Controls)
                label.Refresh();
            serving = true;
            while (!closeRequested)
            {
                updatesPending.WaitOne();
                Action update;
                while (updates.TryDequeue(out update))
                    update();
            }
            serving = false;
            Close();
        }

        /// <summary>Sets the status text; used before the form is shown.</summary>
        public void SetStatus(string status)
        {
            DisplayStatus(LabelType.Status, status);
        }

        /// <summary>Shows the text on the label of the given kind.</summary>
        public void DisplayStatus(LabelType type, string text)
        {
            Label label = type == LabelType.SWVersion ? swVersionLabel : type == LabelType.DSPVersion ? dspVersionLabel : statusLabel;
            if (serving && InvokeRequired)
            {
                updates.Enqueue(() => { label.Text = text; label.Refresh(); });
                updatesPending.Set();
                return;
            }
            label.Text = text;
        }

        /// <summary>Closes the splash screen from any thread.</summary>
        public void CloseSplashScreen()
        {
            closeRequested = true;
            updatesPending.Set();
            if (IsHandleCreated && !InvokeRequired)
                Close();
        }
    }
}
