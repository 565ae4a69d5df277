/*
 * Takes a Time Domain option key and, on OK, passes the trimmed text to
 * SystemControl.SetTDOptionKey. Its result is kept in lastValidate so the caller can read it once
 * the dialog closes. A rejected key keeps the dialog open for another try.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Entry of the Time Domain option key. OK hands the key to the system control
    /// (SetTDOptionKey), which decides; the menu reads the outcome after the dialog closes
    /// (GetLastValidateState).
    /// </summary>
    public class EnabledTDDlg : BaseDialogControl
    {
        private Label enterKeyLabel;
        private TextBox keyPE;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Outcome of the latest OK press; reset to false each time the dialog is shown, so closing
        /// with Cancel leaves it false.
        /// </summary>
        private bool lastValidate = false;

        public EnabledTDDlg()
        {
            InitializeComponent();
            DialogResult = DialogResult.None;
        }

        internal bool GetLastValidateState()
        {
            return lastValidate;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                lastValidate = false;
                keyPE.Text = string.Empty;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                lastValidate = SystemControl.SetTDOptionKey(keyPE.Text.Trim());
            }
            catch (Exception ex)
            {
                // A key check that throws counts as rejected.
                lastValidate = false;
                WriteErrorToEventLog("Exception caught in okButton_Click of EnabledTDDlg.", ex);
            }

            if (lastValidate)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // The dialog stays open so the user can retype the key.
                MessageBox.Show(this, "Invalid key.  Please try again.", "Time Domain Option", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            enterKeyLabel = new Label();
            keyPE = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            enterKeyLabel.AutoSize = true;
            enterKeyLabel.Location = new System.Drawing.Point(24, 24);
            enterKeyLabel.Name = "enterKeyLabel";
            enterKeyLabel.TabIndex = 0;
            enterKeyLabel.Text = "Enter Time Domain option key:";

            keyPE.Location = new System.Drawing.Point(27, 44);
            keyPE.Name = "keyPE";
            keyPE.Size = new System.Drawing.Size(320, 20);
            keyPE.TabIndex = 1;

            okButton.Location = new System.Drawing.Point(191, 76);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(272, 76);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;

            scrollablePanel.Controls.Add(enterKeyLabel);
            scrollablePanel.Controls.Add(keyPE);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Size = new System.Drawing.Size(369, 110);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(369, 110);
            toolStripContainer.Size = new System.Drawing.Size(369, 135);

            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(369, 135);
            Name = "EnabledTDDlg";
            Text = "Enable Time Domain";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
