/*
 * Asks the user to confirm an application change and offers to save the current setup first.
 * DialogResult starts as Cancel and becomes OK only when Continue is pressed while channels is not
 * null. In that case the active channel number is also stored for GetActiveChannelNum. The two
 * SetTitle overloads rewrite the title and the instruction labels before the dialog is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class TRMeasChanSelDlg : BaseDialogControl
    {
        private MTEnum.ChannelEnum channelNum;
        private TableDialogController tableDialogControl;

        public TRMeasChanSelDlg()
        {
            InitializeComponent();
            // Set up front so that any close other than a successful Continue reads as Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.channelNum = MTEnum.ChannelEnum.CH_A;
            tableDialogControl = new TableDialogController();
        }

        public void SetTitle(String titleString, AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum measurement)
        {
            if (titleString != null)
            {
                this.Text = titleString;
            }
            // Every branch of the switch below overwrites this initial value, since the default
            // case is also covered.
            string messageString = "Transmission Reflection";
            switch (measurement)
            {
                case MTEnum.ApplicationMeasurementEnum.PTRMS:
                    // For PTRMS the label reads "1. Press "Continue" to use " followed by
                    // GUIConstants.PulseView and " applications in the current channel."
                    messageString = " to use " + GUIConstants.PulseView + " applications in the current channel.";
                    break;
                case MTEnum.ApplicationMeasurementEnum.SPECTRUM:
                    messageString = " to use " + GUIConstants.SpectrumAnalysis + " applications in the current channel.";
                    break;
                case MTEnum.ApplicationMeasurementEnum.INVALID:
                default:
                    messageString = " to make Transmission Reflection  measurements in the current channel.";
                    break;
            }
            setupSaveLabel1.Text = "When changing applications, the instrument will reset to default settings.";
            selectionLabe1.Text = "1. Press \"Continue\"" + messageString;
        }

        /// <summary>
        /// Any null argument keeps the current title or main label. A null modeMessageString falls
        /// back to the "Transmission Reflection" phrase.
        /// </summary>
        public void SetTitle(String titleString, String mainMessageString, String modeMessageString)
        {
            if (titleString != null)
            {
                this.Text = titleString;
            }
            if (mainMessageString != null)
            {
                setupSaveLabel1.Text = mainMessageString;
            }
            string messageString = "Transmission Reflection";
            if (modeMessageString != null)
            {
                messageString = modeMessageString;
            }
            selectionLabe1.Text = "1. Press \"Continue\"" + messageString;
        }

        public MTEnum.ChannelEnum GetActiveChannelNum
        {
            // Returns CH_A until Continue succeeds, so read it only when DialogResult is OK.
            get { return this.channelNum; }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            // If channels is null, the dialog still closes, but the result stays Cancel and
            // channelNum is unchanged.
            if (channels != null)
            {
                this.channelNum = Channels.ActiveChannelNumber;
                this.DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The controller's dialog control gets this dialog's SystemControl before the save
            // dialog is opened. This dialog stays open, so the user can still choose Continue or
            // Cancel afterwards.
            tableDialogControl.DialogControl.SystemControl = this.SystemControl;
            tableDialogControl.ChangeDialog("SaveSetupDialog");
        }

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button continueButton;
        private System.Windows.Forms.Label selectionLabe1;
        private System.Windows.Forms.Label selectionLabel;
        private System.Windows.Forms.Label selectionLabel3;
        private System.Windows.Forms.Label setupSaveLabel1;
        private System.Windows.Forms.Label setupSaveLabel2;
        private System.Windows.Forms.Button saveButton;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.continueButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectionLabel = new System.Windows.Forms.Label();
            this.selectionLabe1 = new System.Windows.Forms.Label();
            this.selectionLabel3 = new System.Windows.Forms.Label();
            this.setupSaveLabel1 = new System.Windows.Forms.Label();
            this.setupSaveLabel2 = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            this.scrollablePanel.Controls.Add(this.saveButton);
            this.scrollablePanel.Controls.Add(this.setupSaveLabel2);
            this.scrollablePanel.Controls.Add(this.setupSaveLabel1);
            this.scrollablePanel.Controls.Add(this.selectionLabel3);
            this.scrollablePanel.Controls.Add(this.selectionLabe1);
            this.scrollablePanel.Controls.Add(this.selectionLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.continueButton);
            this.scrollablePanel.Size = new System.Drawing.Size(535, 277);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(535, 277);
            this.toolStripContainer.Size = new System.Drawing.Size(535, 277);
            // 
            // continueButton
            // 
            this.continueButton.AccessibleName = "ActiveChannel";
            this.continueButton.Location = new System.Drawing.Point(175, 204);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(113, 36);
            this.continueButton.TabIndex = 0;
            this.continueButton.Text = "Continue";
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleName = "Cabcek";
            this.cancelButton.Location = new System.Drawing.Point(329, 204);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(113, 36);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // selectionLabel
            // 
            this.selectionLabel.AutoSize = true;
            this.selectionLabel.Location = new System.Drawing.Point(29, 111);
            this.selectionLabel.Name = "selectionLabel";
            this.selectionLabel.Size = new System.Drawing.Size(169, 13);
            this.selectionLabel.TabIndex = 6;
            this.selectionLabel.Text = "Please select one of these options";
            // 
            // selectionLabe1
            // 
            this.selectionLabe1.Location = new System.Drawing.Point(29, 136);
            this.selectionLabe1.Name = "selectionLabe1";
            this.selectionLabe1.Size = new System.Drawing.Size(474, 15);
            this.selectionLabe1.TabIndex = 7;
            this.selectionLabe1.Text = "1. Press \"Continue\" to make Transmission Reflection  measurements in the current channel" +
                ".";
            // 
            // selectionLabel3
            // 
            this.selectionLabel3.AutoSize = true;
            this.selectionLabel3.Location = new System.Drawing.Point(29, 159);
            this.selectionLabel3.Name = "selectionLabel3";
            this.selectionLabel3.Size = new System.Drawing.Size(220, 13);
            this.selectionLabel3.TabIndex = 9;
            this.selectionLabel3.Text = "2. Press \"Cancel\" to return to previous mode.";
            // 
            // setupSaveLabel1
            // 
            this.setupSaveLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setupSaveLabel1.Location = new System.Drawing.Point(29, 21);
            this.setupSaveLabel1.Name = "setupSaveLabel1";
            this.setupSaveLabel1.Size = new System.Drawing.Size(471, 18);
            this.setupSaveLabel1.TabIndex = 10;
            this.setupSaveLabel1.Text = "When changing applications, the instrument will reset to default settings. ";
            // 
            // setupSaveLabel2
            // 
            this.setupSaveLabel2.AutoSize = true;
            this.setupSaveLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setupSaveLabel2.Location = new System.Drawing.Point(29, 39);
            this.setupSaveLabel2.Name = "setupSaveLabel2";
            this.setupSaveLabel2.Size = new System.Drawing.Size(294, 13);
            this.setupSaveLabel2.TabIndex = 11;
            this.setupSaveLabel2.Text = "Do you want to save the current instrument setup?";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(329, 55);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(113, 36);
            this.saveButton.TabIndex = 12;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // TRMeasChanSelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 277);
            this.Name = "TRMeasChanSelDlg";
            this.Text = "Transmission Reflection Application";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
