/*
 * A warning dialog that asks whether the power meter has two sensor ports or one and lets the user
 * pick Retry or OK. The answer is kept in IsRendalorPM and sent out through ChangePMType whenever
 * it is set. The buttons report through ChangeDialogResult instead of closing the dialog;
 * setDialogOff closes it. Each time the dialog becomes visible with Channels set, the answer
 * resets to two ports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class PowerMeterNotDetectedDlg : BaseDialogControl
    {
  
        /// <summary>
        /// The argument is true when the two-port radio button is selected.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> ChangePMType;
        /// <summary>
        /// Raised with Retry or OK by the two buttons. A handler must be attached before either is
        /// clicked, since the click handlers call it without a null check.
        /// </summary>
        public event EventHandler<OneParamEventArg<DialogResult>> ChangeDialogResult;
        private bool isRendalorPM = true; 

        /// <summary>
        /// Setting Checked raises the CheckedChanged handlers, which set this property again. The
        /// recursion ends once no Checked value changes, so ChangePMType can be raised more than
        /// once for one change.
        /// </summary>
        public bool IsRendalorPM
        {
            get 
            { 
                return isRendalorPM; 
            }
            set
            {
                isRendalorPM = value;
                if (isRendalorPM)
                {
                    rendalorPMRadioButton.Checked = true;
                }
                else
                {
                    rendalorPMRadioButton.Checked = false;
                }


                if (ChangePMType != null)
                {
                    ChangePMType(this,new OneParamEventArg<bool>(IsRendalorPM));
                }
            }
        }

        /// <summary>
        /// Only subscribing has an effect: it selects the two-port answer and raises ChangePMType.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                IsRendalorPM = true;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
         
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        
        }

        /// <summary>
        /// These two handlers keep the radio buttons opposite to each other and copy the state into
        /// IsRendalorPM.
        /// </summary>
        private void rendalorPMRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (rendalorPMRadioButton.Checked)
            {
                otherPMRadioButton.Checked = false;
                IsRendalorPM = true;
            }
            else
            {
                otherPMRadioButton.Checked = true;
                IsRendalorPM = false;
            }    
        }

        private void otherPMRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (otherPMRadioButton.Checked)
            {
                rendalorPMRadioButton.Checked = false;
                IsRendalorPM = false;
            }
            else
            {
                rendalorPMRadioButton.Checked = true;
                IsRendalorPM = true;
            }
        }

        private void retryButton_Click(object sender, EventArgs e)
        {   
            ChangeDialogResult(this, new OneParamEventArg<DialogResult>(DialogResult.Retry));  
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            ChangeDialogResult(this, new OneParamEventArg<DialogResult>(DialogResult.OK));
        }

        public void setDialogOff()
        {
            this.Close();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The warning icon is added at run time on top of the designer layout.
        /// </summary>
        public PowerMeterNotDetectedDlg()
        {
            InitializeComponent();
            errorMessage.Image = SystemIcons.Warning.ToBitmap();
        }

    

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerMeterNotDetectedDlg));
            this.errorMessage = new System.Windows.Forms.Label();
            this.rendalorPMRadioButton = new System.Windows.Forms.RadioButton();
            this.otherPMRadioButton = new System.Windows.Forms.RadioButton();
            this.retryButton = new System.Windows.Forms.Button();
            this.continueButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.continueButton);
            this.scrollablePanel.Controls.Add(this.retryButton);
            this.scrollablePanel.Controls.Add(this.otherPMRadioButton);
            this.scrollablePanel.Controls.Add(this.rendalorPMRadioButton);
            this.scrollablePanel.Controls.Add(this.errorMessage);
            this.scrollablePanel.Size = new System.Drawing.Size(526, 221);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(526, 221);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(526, 246);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // errorMessage
            // 
            this.errorMessage.AutoSize = true;
            this.errorMessage.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.errorMessage.ImageKey = "(none)";
            this.errorMessage.Location = new System.Drawing.Point(24, 20);
            this.errorMessage.Name = "errorMessage";
            this.errorMessage.Size = new System.Drawing.Size(473, 117);
            this.errorMessage.TabIndex = 0;
            this.errorMessage.Text = resources.GetString("errorMessage.Text");
            // 
            // rendalorPMRadioButton
            // 
            this.rendalorPMRadioButton.AutoSize = true;
            this.rendalorPMRadioButton.Checked = true;
            this.rendalorPMRadioButton.Location = new System.Drawing.Point(112, 156);
            this.rendalorPMRadioButton.Name = "rendalorPMRadioButton";
            this.rendalorPMRadioButton.Size = new System.Drawing.Size(133, 17);
            this.rendalorPMRadioButton.TabIndex = 1;
            this.rendalorPMRadioButton.TabStop = true;
            this.rendalorPMRadioButton.Text = "with TWO sensor ports";
            this.rendalorPMRadioButton.UseVisualStyleBackColor = true;
            this.rendalorPMRadioButton.CheckedChanged += new System.EventHandler(this.rendalorPMRadioButton_CheckedChanged);
            // 
            // otherPMRadioButton
            // 
            this.otherPMRadioButton.AutoSize = true;
            this.otherPMRadioButton.Location = new System.Drawing.Point(257, 156);
            this.otherPMRadioButton.Name = "otherPMRadioButton";
            this.otherPMRadioButton.Size = new System.Drawing.Size(125, 17);
            this.otherPMRadioButton.TabIndex = 2;
            this.otherPMRadioButton.Text = "with ONE sensor port";
            this.otherPMRadioButton.UseVisualStyleBackColor = true;
            this.otherPMRadioButton.CheckedChanged += new System.EventHandler(this.otherPMRadioButton_CheckedChanged);
            // 
            // retryButton
            // 
            this.retryButton.Location = new System.Drawing.Point(57, 197);
            this.retryButton.Name = "retryButton";
            this.retryButton.Size = new System.Drawing.Size(75, 23);
            this.retryButton.TabIndex = 3;
            this.retryButton.Text = "Retry";
            this.retryButton.UseVisualStyleBackColor = true;
            this.retryButton.Click += new System.EventHandler(this.retryButton_Click);
            // 
            // continueButton
            // 
            this.continueButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.continueButton.Location = new System.Drawing.Point(158, 197);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(75, 23);
            this.continueButton.TabIndex = 4;
            this.continueButton.Text = "OK";
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(354, 196);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // PowerMeterNotDetectedDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(526, 246);
            this.Name = "PowerMeterNotDetectedDlg";
            this.Text = "Warning";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        private Label errorMessage;
        private Button cancelButton;
        private Button continueButton;
        private Button retryButton;
        private RadioButton otherPMRadioButton;
        private RadioButton rendalorPMRadioButton;
    }
}
