/*
 * Shows a notice, with no control box, that the system is in Remote Fast CW mode. Its Preset
 * button is enabled from SystemControl.gpibData.RemoteFastCW.IsOn each time the dialog is shown or
 * hidden, and clicking it disables the button and calls SystemControl.Preset().
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Class:      RemoteFastCWDialog
    /// Description:The "Sink" for notifactions that the system is in Remote Fast CW mode
    /// </summary>
    public class RemoteFastCWDialog : BaseDialogControl
    {
        public RemoteFastCWDialog()
        {
            InitializeComponent();

            // Centers on the screen rather than over an owner window.
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Re-read on every visibility change, so the button matches the mode at the moment the
            // dialog appears.
            if (SystemControl.gpibData.RemoteFastCW.IsOn)
                PresetButton.Enabled = true;
            else
                PresetButton.Enabled = false;
        }

        /// <summary>
        /// OnClick routine for the "Preset" Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PresetButton_Click(object sender, EventArgs e)
        {
            // Disabled before Preset runs so that a second click cannot start another preset. It
            // is enabled again only on a later visibility change while the mode is still on.
            PresetButton.Enabled = false;
            SystemControl.Preset();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.descripLabel = new System.Windows.Forms.Label();
            this.PresetButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.scrollablePanel.Controls.Add(this.PresetButton);
            this.scrollablePanel.Controls.Add(this.descripLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(394, 84);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(394, 84);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(394, 109);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // descripLabel
            // 
            this.descripLabel.AutoSize = true;
            this.descripLabel.Location = new System.Drawing.Point(18, 24);
            this.descripLabel.Name = "descripLabel";
            this.descripLabel.Size = new System.Drawing.Size(185, 13);
            this.descripLabel.TabIndex = 5;
            this.descripLabel.Text = "Currently in Remote Fast CW Mode ...";
            // 
            // PresetButton
            // 
            this.PresetButton.Location = new System.Drawing.Point(256, 56);
            this.PresetButton.Name = "PresetButton";
            this.PresetButton.Size = new System.Drawing.Size(100, 23);
            this.PresetButton.TabIndex = 6;
            this.PresetButton.Text = "Preset";
            this.PresetButton.UseVisualStyleBackColor = true;
            this.PresetButton.Click += new System.EventHandler(this.PresetButton_Click);
            // 
            // RemoteFastCWDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(394, 109);
            this.ControlBox = false;
            this.Name = "RemoteFastCWDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote Fast CW Mode";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label descripLabel;
        private System.Windows.Forms.Button PresetButton;
        private IContainer components = null;
    }
}
