/*
 * Edits the system trigger. When shown, it copies SystemControl.Trigger into the controls. OK
 * writes the values back and sets SendCommit. Cancel closes through its DialogResult without
 * writing anything. The combo box index picks an entry from modes, whose order matches the labels
 * in modeNames.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    /// <summary>
    /// Trigger setup of the system (SystemControl.Trigger): trigger source, delay, active edge and
    /// handshake. OK writes them and commits.
    /// </summary>
    public class TriggerSetupDlg : BaseDialogControl
    {
        /// <summary>
        /// Keep this in the same order as modeNames, because one SelectedIndex indexes both arrays.
        /// </summary>
        private static readonly MTEnum.TriggerMode[] modes =
        {
            MTEnum.TriggerMode.InternalTriggerAuto, MTEnum.TriggerMode.InternalTriggerManual,
            MTEnum.TriggerMode.ExternalTrigger, MTEnum.TriggerMode.GPIBTrigger
        };
        private static readonly string[] modeNames = { "Internal (Auto)", "Internal (Manual)", "External", "Remote (GPIB)" };

        private Label sourceLabel;
        private ComboBox sourceSel;
        private Label delayLabel;
        private NumericUpDown delayPE;
        private CheckBox positiveEdgeCheckBox;
        private CheckBox handshakeCheckBox;
        private Button okButton;
        private Button cancelButton;

        public TriggerSetupDlg()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && SystemControl != null)
            {
                ITrigger trigger = SystemControl.Trigger;
                // A mode that is not in the array gives -1, which shows no selection, and OK then
                // leaves the mode unchanged.
                sourceSel.SelectedIndex = Array.IndexOf(modes, trigger.TriggerMode);
                // Seconds shown as ms.
                delayPE.Value = Math.Max(delayPE.Minimum, Math.Min(delayPE.Maximum, Convert.ToDecimal(trigger.TriggerDelay * 1e3)));
                positiveEdgeCheckBox.Checked = trigger.TriggerPostiveEdge;
                handshakeCheckBox.Checked = trigger.IsTriggerHandshakeOn;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                ITrigger trigger = SystemControl.Trigger;
                if (sourceSel.SelectedIndex >= 0)
                    trigger.TriggerMode = modes[sourceSel.SelectedIndex];
                // Milliseconds back to seconds: 2.5 becomes 0.0025. A delay that was clamped on
                // show is written back at the clamped value.
                trigger.TriggerDelay = (float)(Convert.ToDouble(delayPE.Value) / 1e3);
                trigger.TriggerPostiveEdge = positiveEdgeCheckBox.Checked;
                trigger.IsTriggerHandshakeOn = handshakeCheckBox.Checked;
                // This runs only when every write above succeeded.
                SendCommit = true;
            }
            catch (Exception ex)
            {
                // After a failure, the writes made before it stay in place, SendCommit is not set,
                // and the dialog still closes with OK.
                WriteErrorToEventLog("Exception caught in okButton_Click of TriggerSetupDlg.", ex);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            sourceLabel = new Label();
            sourceSel = new ComboBox();
            delayLabel = new Label();
            delayPE = new NumericUpDown();
            positiveEdgeCheckBox = new CheckBox();
            handshakeCheckBox = new CheckBox();
            okButton = new Button();
            cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(delayPE)).BeginInit();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            sourceLabel.AutoSize = true;
            sourceLabel.Location = new System.Drawing.Point(20, 22);
            sourceLabel.Text = "Trigger Source";
            sourceSel.DropDownStyle = ComboBoxStyle.DropDownList;
            sourceSel.Items.AddRange(modeNames);
            sourceSel.Location = new System.Drawing.Point(150, 19);
            sourceSel.Size = new System.Drawing.Size(150, 21);
            sourceSel.TabIndex = 0;

            delayLabel.AutoSize = true;
            delayLabel.Location = new System.Drawing.Point(20, 52);
            delayLabel.Text = "Trigger Delay (ms)";
            delayPE.DecimalPlaces = 3;
            delayPE.Maximum = 10000;
            delayPE.Location = new System.Drawing.Point(150, 50);
            delayPE.Size = new System.Drawing.Size(150, 20);
            delayPE.TabIndex = 1;

            positiveEdgeCheckBox.AutoSize = true;
            positiveEdgeCheckBox.Location = new System.Drawing.Point(23, 82);
            positiveEdgeCheckBox.Text = "Trigger on Positive Edge";
            positiveEdgeCheckBox.TabIndex = 2;
            handshakeCheckBox.AutoSize = true;
            handshakeCheckBox.Location = new System.Drawing.Point(23, 106);
            handshakeCheckBox.Text = "Trigger Handshake";
            handshakeCheckBox.TabIndex = 3;

            okButton.Location = new System.Drawing.Point(144, 136);
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(225, 136);
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 5;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;

            scrollablePanel.Controls.Add(sourceLabel);
            scrollablePanel.Controls.Add(sourceSel);
            scrollablePanel.Controls.Add(delayLabel);
            scrollablePanel.Controls.Add(delayPE);
            scrollablePanel.Controls.Add(positiveEdgeCheckBox);
            scrollablePanel.Controls.Add(handshakeCheckBox);
            scrollablePanel.Controls.Add(okButton);
            scrollablePanel.Controls.Add(cancelButton);
            scrollablePanel.Size = new System.Drawing.Size(320, 172);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(320, 172);
            toolStripContainer.Size = new System.Drawing.Size(320, 197);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(320, 197);
            Name = "TriggerSetupDlg";
            Text = "Trigger Setup";
            ((System.ComponentModel.ISupportInitialize)(delayPE)).EndInit();
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
