/*
 * Lets the user turn off licensed options, one checkbox per option. Each time the dialog becomes
 * visible with Channels set, SubscribeEvents binds CurrentApp, resets lastValidate, and enables
 * only the checkboxes for options the configuration reports as available, clearing every check. If
 * none is available, OK is disabled, the user is told so, and the dialog closes. Pressing OK
 * disables each checked option through SystemControl.DisableOption, greys out and unchecks its
 * box, and confirms it in a message box. Cancel closes without changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog used to disable licensed option(s)
    /// </summary>
    public class DisableOptionDlg : BaseDialogControl
    {
        #region Controls

        private Button cancelBtn;
        private Button okBtn;
        private RichTextBox instructionLO;
        private CheckBox TimeDomainCheckBox;
        private CheckBox TransMeasureCheckBox;
        private CheckBox EyeDiagramCheckBox;
        private IContainer components = null;

        #endregion Controls

        #region Properties
        /// <summary>
        /// Last validate state
        /// </summary>
        bool LastValidate
        {
            get { return lastValidate; }
            set
            {
                lastValidate = value;
            }
        }
        /// <summary>
        /// Starts false and is reset to false each time the dialog is shown, through
        /// updateBaseLocalVariables.
        /// </summary>
        bool lastValidate = false;

        #endregion Properties

        /// <summary>
        /// Constructor
        /// </summary>
        public DisableOptionDlg()
        {
            InitializeComponent();
            // With the title-bar control box removed, the OK and Cancel buttons are the only ways
            // the user can close the dialog.
            ControlBox = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Methods
        private void DisableSelf()
        {
            Enabled = false;
            // Invalidate forces a repaint so the new Enabled state shows at once.
            Invalidate();
        }

        private void EnableSelf()
        {
            Enabled = true;
            Invalidate();
        }

        /// <summary>
        /// When called off the UI thread, BeginInvoke queues the change on the UI thread and
        /// returns without waiting, so the Enabled state changes later rather than before this call
        /// returns.
        /// </summary>
        private void DisableEnableSelf(bool flag)
        {
            if (flag)
            {
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(EnableSelf));
                else
                    EnableSelf();
            }
            else
            {
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(DisableSelf));
                else
                    DisableSelf();
            }
        }

        /// <summary>
        /// Used by child classes to see last validate state
        /// </summary>
        /// <returns></returns>
        internal bool GetLastValidateState()
        {
            return lastValidate;
        }

        /// <summary>
        /// Make subscriptions when this changes state
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // SubscribeEvents dereferences Channels.ActiveChannel, so it is skipped while Channels
            // is still null.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Initialize any local variables.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            lastValidate = false;
        }

        /// <summary>
        /// Subscribe or Unsubscribe to events
        /// </summary>
        /// <param name="subscribe">subscribe flag</param>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // Runs only on becoming visible; hiding the dialog calls SubscribeEvents(false),
                // which does nothing.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                updateBaseLocalVariables();
                //enabled 
                TimeDomainCheckBox.Enabled = SystemControl.Configuration.OptionsAvailable.TimeDomain_002;
                // Checks are cleared on every showing so selections from an earlier session never
                // carry over.
                TimeDomainCheckBox.Checked = false;
                EyeDiagramCheckBox.Enabled = SystemControl.Configuration.OptionsAvailable.EyeDiagram_022;
                EyeDiagramCheckBox.Checked = false;
                TransMeasureCheckBox.Enabled = SystemControl.Configuration.OptionsAvailable.TransmissionMeasure_021;
                TransMeasureCheckBox.Checked = false;
                // True only when all three options are unavailable, leaving nothing to disable.
                if (!(TimeDomainCheckBox.Enabled || EyeDiagramCheckBox.Enabled || TransMeasureCheckBox.Enabled))
                {
                    okBtn.Enabled = false;
                    MessageBox.Show(this, "There are no options available to disable", "Disable Options", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
                else
                {
                    okBtn.Enabled = true;
                }
            }
        }

        private void InitializeComponent()
        {
            okBtn = new Button();
            cancelBtn = new Button();
            instructionLO = new RichTextBox();
            TimeDomainCheckBox = new CheckBox();
            TransMeasureCheckBox = new CheckBox();
            EyeDiagramCheckBox = new CheckBox();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Controls.Add(EyeDiagramCheckBox);
            scrollablePanel.Controls.Add(TransMeasureCheckBox);
            scrollablePanel.Controls.Add(TimeDomainCheckBox);
            scrollablePanel.Controls.Add(instructionLO);
            scrollablePanel.Controls.Add(cancelBtn);
            scrollablePanel.Controls.Add(okBtn);
            scrollablePanel.Size = new Size(407, 217);
            // 
            // toolStripContainer
            // 
            toolStripContainer.BottomToolStripPanelVisible = true;
            toolStripContainer.ContentPanel.Size = new Size(407, 217);
            toolStripContainer.LeftToolStripPanelVisible = true;
            toolStripContainer.RightToolStripPanelVisible = true;
            toolStripContainer.Size = new Size(407, 242);
            toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // okBtn
            // 
            okBtn.FlatAppearance.MouseDownBackColor = Color.Cyan;
            okBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            okBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            okBtn.Location = new Point(137, 167);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(73, 34);
            okBtn.TabIndex = 2;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += new EventHandler(doneBtn_Click);
            // 
            // cancelBtn
            // 
            cancelBtn.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cancelBtn.Location = new Point(240, 167);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(73, 34);
            cancelBtn.TabIndex = 3;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += new EventHandler(cancelBtn_Click);
            // 
            // instructionLO
            // 
            instructionLO.BorderStyle = BorderStyle.None;
            instructionLO.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            instructionLO.Location = new Point(30, 31);
            instructionLO.Name = "instructionLO";
            instructionLO.ReadOnly = true;
            instructionLO.Size = new Size(344, 46);
            instructionLO.TabIndex = 1;
            instructionLO.Text = "Select the License key(s) below to disable.  Select OK when done.";
            // 
            // TimeDomainCheckBox
            // 
            TimeDomainCheckBox.AutoSize = true;
            TimeDomainCheckBox.Location = new Point(30, 83);
            TimeDomainCheckBox.Name = "TimeDomainCheckBox";
            TimeDomainCheckBox.Size = new Size(109, 17);
            TimeDomainCheckBox.TabIndex = 11;
            TimeDomainCheckBox.Text = "TimeDomain_002";
            TimeDomainCheckBox.UseVisualStyleBackColor = true;
            // 
            // TransMeasureCheckBox
            // 
            TransMeasureCheckBox.AutoSize = true;
            TransMeasureCheckBox.Location = new Point(30, 106);
            TransMeasureCheckBox.Name = "TransMeasureCheckBox";
            TransMeasureCheckBox.Size = new Size(152, 17);
            TransMeasureCheckBox.TabIndex = 12;
            TransMeasureCheckBox.Text = "TransmissionMeasure_021";
            TransMeasureCheckBox.UseVisualStyleBackColor = true;
            // 
            // EyeDiagramCheckBox
            // 
            EyeDiagramCheckBox.AutoSize = true;
            EyeDiagramCheckBox.Location = new Point(30, 129);
            EyeDiagramCheckBox.Name = "EyeDiagramCheckBox";
            EyeDiagramCheckBox.Size = new Size(152, 17);
            EyeDiagramCheckBox.TabIndex = 12;
            EyeDiagramCheckBox.Text = "EyeDiagram_022";
            EyeDiagramCheckBox.UseVisualStyleBackColor = true;
            // 
            // DisableOptionDlg
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(407, 242);
            DialogName = "DisableOptionDlg";
            Name = "DisableOptionDlg";
            ShowIcon = false;
            Text = "Disable Option(s)";
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
        #endregion Methods

        #region Event Handlers

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void doneBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // OK is disabled while options are processed so a second click cannot repeat a
                // disable.
                okBtn.Enabled = false;
                if (TimeDomainCheckBox.Checked)
                {
                    SystemControl.DisableOption(AC_MiddleTierPublic.MTEnum.SystemOptionBitMask.TimeDomain_002);
                    TimeDomainCheckBox.Enabled = false;
                    TimeDomainCheckBox.Checked = false;
                    MessageBox.Show(this, "TimeDomain option is now disabled.", "Disable TimeDomain", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                if (EyeDiagramCheckBox.Checked)
                {
                    SystemControl.DisableOption(AC_MiddleTierPublic.MTEnum.SystemOptionBitMask.EyeDiagram_022);
                    EyeDiagramCheckBox.Enabled = false;
                    EyeDiagramCheckBox.Checked = false;
                    MessageBox.Show(this, "EyeDiagram option is now disabled.", "Disable EyeDiagram", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (TransMeasureCheckBox.Checked)
                {
                    SystemControl.DisableOption(AC_MiddleTierPublic.MTEnum.SystemOptionBitMask.TransmissionMeasure_021);
                    // Only the TransmissionMeasure path sets SendCommit.
                    SendCommit = true;
                    TransMeasureCheckBox.Enabled = false;
                    TransMeasureCheckBox.Checked = false;
                    MessageBox.Show(this, "TransmissionMeasure option is now disabled.", "Disable TransmissionMeasure", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Each checked box is unchecked once its option is disabled, so after a normal run
                // this condition holds and the dialog closes.
                if (!TimeDomainCheckBox.Checked && !EyeDiagramCheckBox.Checked && !TransMeasureCheckBox.Checked)
                {
                    Close();
                }
                else
                {
                    if (TimeDomainCheckBox.Checked || EyeDiagramCheckBox.Checked || TransMeasureCheckBox.Checked)
                    {
                        okBtn.Enabled = true;
                    }
                }   
            }
            catch (Exception exc)
            {
                // If DisableOption or a message box throws, the exception is only logged; OK stays
                // disabled because it is re-enabled only on the normal path.
                WriteErrorToEventLog("Exception caught in doneBtn_Click of DisableOptionDlg.", exc);
            }
        } 
        #endregion Event Handlers
    }
}
