/*
 * Asks the user for a service password and reports the outcome through DialogResult. The
 * constructor builds the controls and resets DialogResult to None, so a caller sees None until a
 * button acts. The OK handler compares the typed text with the password field. On a match it
 * closes with Yes; otherwise it sets No and shows a retry message. Cancel has no click handler and
 * relies only on the DialogResult of Cancel set in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Summary description for ServicePassword.
	/// </summary>
    public class ServicePasswordDlg : BaseDialogControl
	{
		#region Data Members

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox passwordPE;
        private System.Windows.Forms.Label enterPasswordLabel;
        private string password = "<SERVICE_PASSWORD>";

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		#endregion
		#region Constructor/Destructor
		//---------------------------------------------------------------------------------------
        /// <summary>
        /// Create the dialog
        /// </summary>
		public ServicePasswordDlg()
		{
			// Required designer support
			InitializeComponent();

            //Initial State of the dlg
            this.DialogResult = DialogResult.None;

		}
		#endregion
		#region Event Handlers
		//---------------------------------------------------------------------------------------
        private void okButton_Click(object sender, EventArgs e)
        {
            // The string == operator compares ordinally and case-sensitively with no trimming, so
            // a stray leading or trailing space fails the check.
            if (passwordPE.Text == password)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.No;
                MessageBox.Show(this, "Incorrect password.  Please try again.");
            }
        }
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//-------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.enterPasswordLabel = new System.Windows.Forms.Label();
            this.passwordPE = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.passwordPE);
            this.scrollablePanel.Controls.Add(this.enterPasswordLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(369, 92);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(369, 92);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(369, 117);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // enterPasswordLabel
            // 
            this.enterPasswordLabel.AutoSize = true;
            this.enterPasswordLabel.Location = new System.Drawing.Point(24, 24);
            this.enterPasswordLabel.Name = "enterPasswordLabel";
            this.enterPasswordLabel.Size = new System.Drawing.Size(120, 13);
            this.enterPasswordLabel.TabIndex = 0;
            this.enterPasswordLabel.Text = "Enter service password:";
            // 
            // passwordPE
            // 
            this.passwordPE.Location = new System.Drawing.Point(150, 21);
            this.passwordPE.Name = "passwordPE";
            this.passwordPE.Size = new System.Drawing.Size(116, 20);
            this.passwordPE.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(191, 67);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(272, 67);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ServicePasswordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(369, 117);
            this.Name = "ServicePasswordDlg";
            this.Text = "";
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
