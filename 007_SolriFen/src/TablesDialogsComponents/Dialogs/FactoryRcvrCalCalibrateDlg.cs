/*
 * Runs the factory receiver calibration of SystemControl.FactoryCal.RcvrCalModule and lists each
 * step it reports. Showing the dialog fetches the module, resets the list, status and buttons, and
 * subscribes to its step event; hiding unsubscribes, so handlers do not stack across shows. Done
 * is enabled only after Perform succeeds, and it completes the cal and commits. Abort stops a
 * started cal and closes with Cancel; the control box is hidden and no Cancel button is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Factory receiver calibration (SystemControl.FactoryCal.RcvrCalModule): Perform runs it and
    /// the steps it reports are listed; Done marks it complete, Abort drops it; "Apply Cal" turns
    /// the stored receiver cal on or off.
    /// </summary>
    public class FactoryRcvrCalCalibrateDlg : BaseDialogControl
    {
        private ListBox stepsList;
        private CheckBox applyCalCheckBox;
        private Label statusLabel;
        private Button performButton;
        private Button doneButton;
        private Button abortButton;
        /// <summary>
        /// Set on each show and used by every handler below.
        /// </summary>
        private IFactoryRcvrCalModule rcvrCal;

        public FactoryRcvrCalCalibrateDlg()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (SystemControl == null)
                return;
            if (Visible)
            {
                rcvrCal = SystemControl.FactoryCal.RcvrCalModule;
                stepsList.Items.Clear();
                statusLabel.ForeColor = Color.Green;
                statusLabel.Text = rcvrCal.CalExist ? "A receiver cal exists." : "No receiver cal.";
                // Apply Cal can only be toggled when a stored cal exists at show time.
                applyCalCheckBox.Enabled = rcvrCal.CalExist;
                applyCalCheckBox.Checked = rcvrCal.ApplyCal;
                doneButton.Enabled = false;
                rcvrCal.StepChangeEvent += new EventHandler<TwoParamEventArgs<string, bool>>(rcvrCal_StepChangeEvent);
            }
            else if (rcvrCal != null)
            {
                // Detaching with a new delegate for the same method removes the one attached on
                // show.
                rcvrCal.StepChangeEvent -= new EventHandler<TwoParamEventArgs<string, bool>>(rcvrCal_StepChangeEvent);
            }
        }

        private void rcvrCal_StepChangeEvent(object sender, TwoParamEventArgs<string, bool> e)
        {
            // When the event is raised from another thread, the update is queued to the UI thread
            // with BeginInvoke instead of running directly.
            MethodInvoker show = delegate
            {
                // Arg1 is the step text and Arg2 its outcome: ("Port 1", false) lists as "Failed:
                // Port 1".
                stepsList.Items.Add((e.Arg2 ? "Done: " : "Failed: ") + e.Arg1);
                // Scrolls so the newest step stays in view.
                stepsList.TopIndex = stepsList.Items.Count - 1;
            };
            if (InvokeRequired)
                BeginInvoke(show);
            else
                show();
        }

        private void performButton_Click(object sender, EventArgs e)
        {
            try
            {
                statusLabel.ForeColor = Color.Green;
                statusLabel.Text = "Calibrating...";
                Cursor = Cursors.WaitCursor;
                // Blocks the UI thread until the cal returns; Done is enabled only if it returns
                // without throwing.
                rcvrCal.PerformCal();
                statusLabel.Text = "Calibration measured. Press Done to keep it.";
                doneButton.Enabled = true;
            }
            catch (Exception ex)
            {
                statusLabel.ForeColor = Color.Red;
                statusLabel.Text = ex.Message;
                WriteErrorToEventLog("Exception caught in performButton_Click of FactoryRcvrCalCalibrateDlg.", ex);
            }
            finally
            {
                // Restores the cursor on success and failure alike.
                Cursor = Cursors.Default;
            }
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            try
            {
                // If this throws, the dialog stays open with the error in red and nothing is
                // committed.
                rcvrCal.SetCalComplete();
                SendCommit = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                statusLabel.ForeColor = Color.Red;
                statusLabel.Text = ex.Message;
                WriteErrorToEventLog("Exception caught in doneButton_Click of FactoryRcvrCalCalibrateDlg.", ex);
            }
        }

        private void abortButton_Click(object sender, EventArgs e)
        {
            try
            {
                // AbortCal is called only for a cal in progress; the dialog closes with Cancel
                // either way.
                if (rcvrCal.CalStarted)
                    rcvrCal.AbortCal();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in abortButton_Click of FactoryRcvrCalCalibrateDlg.", ex);
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void applyCalCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Handled on Click rather than CheckedChanged, so setting Checked on show writes
                // nothing back. By the time Click is raised, the box already holds its new state.
                rcvrCal.ApplyCal = applyCalCheckBox.Checked;
                SendCommit = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in applyCalCheckBox_Click of FactoryRcvrCalCalibrateDlg.", ex);
            }
        }

        private void InitializeComponent()
        {
            stepsList = new ListBox();
            applyCalCheckBox = new CheckBox();
            statusLabel = new Label();
            performButton = new Button();
            doneButton = new Button();
            abortButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            stepsList.Location = new Point(12, 12);
            stepsList.Size = new Size(380, 160);
            applyCalCheckBox.AutoSize = true;
            applyCalCheckBox.Location = new Point(12, 180);
            applyCalCheckBox.Text = "Apply Cal";
            applyCalCheckBox.Click += new EventHandler(applyCalCheckBox_Click);
            statusLabel.Location = new Point(12, 204);
            statusLabel.Size = new Size(380, 30);
            performButton.Location = new Point(155, 240);
            performButton.Size = new Size(75, 23);
            performButton.Text = "Perform";
            performButton.Click += new EventHandler(performButton_Click);
            doneButton.Location = new Point(236, 240);
            doneButton.Size = new Size(75, 23);
            doneButton.Text = "Done";
            doneButton.Click += new EventHandler(doneButton_Click);
            abortButton.Location = new Point(317, 240);
            abortButton.Size = new Size(75, 23);
            abortButton.Text = "Abort";
            abortButton.Click += new EventHandler(abortButton_Click);

            scrollablePanel.Controls.AddRange(new Control[] { stepsList, applyCalCheckBox, statusLabel, performButton, doneButton, abortButton });
            scrollablePanel.Size = new Size(406, 274);
            toolStripContainer.ContentPanel.Size = new Size(406, 274);
            toolStripContainer.Size = new Size(406, 299);
            ClientSize = new Size(406, 299);
            ControlBox = false;
            Name = "FactoryRcvrCalCalibrateDlg";
            Text = "Factory Receiver Cal";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
