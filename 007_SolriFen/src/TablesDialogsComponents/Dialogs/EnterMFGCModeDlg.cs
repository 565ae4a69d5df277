/*
 * Shows an information message with a "Do not show this message again" check box and an OK button
 * whose DialogResult is OK. The check box state is copied into a flag that callers read through
 * DoNotShow.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class EnterMFGCModeDlg : BaseDialogControl
    {
        private Label messageLabel;
        private CheckBox doNotShowCheckBox;
        private Button okButton;
        /// <summary>
        /// Starts false and is changed by the check box handler or by the DoNotShow setter.
        /// </summary>
        private bool doNotShow = false;
        private System.ComponentModel.IContainer components = null;


        public EnterMFGCModeDlg()
        {
            InitializeComponent();

            // The label's image is set in code to the system information icon, drawn at the top
            // left of the message text.
            messageLabel.Image = SystemIcons.Information.ToBitmap();            
        }

        public bool DoNotShow
        {
            get { return doNotShow; }
            // Setting the property changes only the flag; the check box keeps whatever state it
            // has.
            set { doNotShow = value; }
        }        

        /// <summary>
        /// Runs on every toggle, so the flag always matches the check box's last state.
        /// </summary>
        private void doNotShowCheckBox_CheckedChanged
            (object sender, EventArgs e)
        {            
            if (doNotShowCheckBox.Checked)
            {
                doNotShow = true;
            }
            else
            {
                doNotShow = false;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterMFGCModeDlg));
            this.messageLabel = new System.Windows.Forms.Label();
            this.doNotShowCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.doNotShowCheckBox);
            this.scrollablePanel.Controls.Add(this.messageLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(565, 216);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(565, 216);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(565, 241);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.messageLabel.Location = new System.Drawing.Point(15, 34);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(531, 80);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = resources.GetString("messageLabel.Text");
            // 
            // doNotShowCheckBox
            // 
            this.doNotShowCheckBox.AutoSize = true;
            this.doNotShowCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doNotShowCheckBox.Location = new System.Drawing.Point(64, 131);
            this.doNotShowCheckBox.Name = "doNotShowCheckBox";
            this.doNotShowCheckBox.Size = new System.Drawing.Size(220, 20);
            this.doNotShowCheckBox.TabIndex = 1;
            this.doNotShowCheckBox.Text = "Do not show this message again";
            this.doNotShowCheckBox.UseVisualStyleBackColor = true;
            this.doNotShowCheckBox.CheckedChanged += new System.EventHandler(this.doNotShowCheckBox_CheckedChanged);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(244, 178);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(84, 42);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // EnterMFGCModeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(565, 241);
            this.Name = "EnterMFGCModeDlg";
            this.Text = "Multiple Frequency Gain Compression";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
