/*
 * Shows the active channel's external-source fast trigger flag in a checkbox whenever the dialog
 * becomes visible. On OK it writes the checkbox back and flags a commit. OK closes with
 * DialogResult.OK even when the write throws; the exception is only logged.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Fast trigger mode of the active channel's external sources (ExternalSrcControl.
    /// IsFastTriggerMode), which the multiple source menu shows as Enabled/Disabled. OK writes it
    /// and commits.
    /// </summary>
    public class ExtSrcFastTriggerDlg : BaseDialogControl
    {
        private CheckBox fastTriggerCheckBox;
        private Label noteLabel;
        private Button okButton;
        private Button cancelButton;

        public ExtSrcFastTriggerDlg()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Skipped while Channels is not yet set, leaving the checkbox as it was.
            if (Visible && Channels != null)
                fastTriggerCheckBox.Checked = Channels.ActiveChannel.ExternalSrcControl.IsFastTriggerMode;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                Channels.ActiveChannel.ExternalSrcControl.IsFastTriggerMode = fastTriggerCheckBox.Checked;
                // Reached only when the write succeeded.
                SendCommit = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in okButton_Click of ExtSrcFastTriggerDlg.", ex);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            fastTriggerCheckBox = new CheckBox();
            noteLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            fastTriggerCheckBox.AutoSize = true;
            fastTriggerCheckBox.Location = new System.Drawing.Point(20, 20);
            fastTriggerCheckBox.Name = "fastTriggerCheckBox";
            fastTriggerCheckBox.TabIndex = 0;
            fastTriggerCheckBox.Text = "External Source Fast Trigger Mode";

            noteLabel.Location = new System.Drawing.Point(20, 46);
            noteLabel.Name = "noteLabel";
            noteLabel.Size = new System.Drawing.Size(300, 30);
            noteLabel.Text = "The external sources are stepped by trigger instead of by command at each point.";

            okButton.Location = new System.Drawing.Point(164, 86);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(245, 86);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;

            scrollablePanel.Controls.Add(fastTriggerCheckBox);
            scrollablePanel.Controls.Add(noteLabel);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Size = new System.Drawing.Size(340, 120);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(340, 120);
            toolStripContainer.Size = new System.Drawing.Size(340, 145);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(340, 145);
            Name = "ExtSrcFastTriggerDlg";
            Text = "External Source Fast Trigger";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
