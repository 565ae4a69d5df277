namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class ContactUsDlg
    {
        private System.Windows.Forms.Label cnLbl;
        private System.Windows.Forms.Label emailLblStr;
        private System.Windows.Forms.Label copyRightLabel;
        private System.Windows.Forms.Label updateLblStr;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.TextBox updateBox;
        private System.Windows.Forms.TextBox emailBox;
        private System.Windows.Forms.Button goNowButton;

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cnLbl = new System.Windows.Forms.Label();
            this.copyRightLabel = new System.Windows.Forms.Label();
            this.emailLblStr = new System.Windows.Forms.Label();
            this.updateLblStr = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.emailBox = new System.Windows.Forms.TextBox();
            this.updateBox = new System.Windows.Forms.TextBox();
            this.goNowButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.Color.White;
            this.scrollablePanel.Controls.Add(this.goNowButton);
            this.scrollablePanel.Controls.Add(this.updateBox);
            this.scrollablePanel.Controls.Add(this.emailBox);
            this.scrollablePanel.Controls.Add(this.updateLblStr);
            this.scrollablePanel.Controls.Add(this.emailLblStr);
            this.scrollablePanel.Controls.Add(this.copyRightLabel);
            this.scrollablePanel.Controls.Add(this.cnLbl);
            this.scrollablePanel.Controls.Add(this.okBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(451, 255);
            this.scrollablePanel.VisibleAutoScrollVertical = false;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 255);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;            
            this.toolStripContainer.Size = new System.Drawing.Size(451, 255);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // cnLbl
            // 
            this.cnLbl.AutoSize = true;
            this.cnLbl.BackColor = System.Drawing.Color.Transparent;
            this.cnLbl.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnLbl.ForeColor = System.Drawing.Color.Black;
            this.cnLbl.Location = new System.Drawing.Point(14, 10);
            this.cnLbl.Name = "cnLbl";
            this.cnLbl.Size = new System.Drawing.Size(180, 16);
            this.cnLbl.TabIndex = 2;
            this.cnLbl.Text = "Rendalor Shockline™ VNA";
            // 
            // copyRightLabel
            // 
            this.copyRightLabel.AutoSize = true;
            this.copyRightLabel.BackColor = System.Drawing.Color.Transparent;
            this.copyRightLabel.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copyRightLabel.Location = new System.Drawing.Point(15, 182);
            this.copyRightLabel.Name = "copyRightLabel";
            this.copyRightLabel.Size = new System.Drawing.Size(235, 12);
            this.copyRightLabel.TabIndex = 3;
            this.copyRightLabel.Text = "@2016 Rendalor Company.  All rights reserved";
            // 
            // emailLblStr
            // 
            this.emailLblStr.AutoSize = true;
            this.emailLblStr.BackColor = System.Drawing.Color.Transparent;
            this.emailLblStr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailLblStr.ForeColor = System.Drawing.Color.Black;
            this.emailLblStr.Location = new System.Drawing.Point(14, 54);
            this.emailLblStr.Name = "emailLblStr";
            this.emailLblStr.Size = new System.Drawing.Size(267, 16);
            this.emailLblStr.TabIndex = 4;
            this.emailLblStr.Text = "Have Questions? Please contact us at:";
            // 
            // updateLblStr
            // 
            this.updateLblStr.AutoSize = true;
            this.updateLblStr.BackColor = System.Drawing.Color.Transparent;
            this.updateLblStr.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateLblStr.ForeColor = System.Drawing.Color.Black;
            this.updateLblStr.Location = new System.Drawing.Point(14, 110);
            this.updateLblStr.Name = "updateLblStr";
            this.updateLblStr.Size = new System.Drawing.Size(256, 16);
            this.updateLblStr.TabIndex = 6;
            this.updateLblStr.Text = "For product updates, please go to:";
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(186, 207);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(64, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // emailBox
            // 
            this.emailBox.Location = new System.Drawing.Point(17, 73);
            this.emailBox.Name = "emailBox";
            this.emailBox.Size = new System.Drawing.Size(264, 20);
            this.emailBox.TabIndex = 14;
            // 
            // updateBox
            // 
            this.updateBox.Location = new System.Drawing.Point(17, 129);
            this.updateBox.Name = "updateBox";
            this.updateBox.Size = new System.Drawing.Size(264, 20);
            this.updateBox.TabIndex = 15;
            // 
            // goNowButton
            // 
            this.goNowButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.goNowButton.Location = new System.Drawing.Point(302, 127);
            this.goNowButton.Name = "goNowButton";
            this.goNowButton.Size = new System.Drawing.Size(64, 23);
            this.goNowButton.TabIndex = 16;
            this.goNowButton.Text = "Go Now";
            this.goNowButton.UseVisualStyleBackColor = true;
            this.goNowButton.Click += new System.EventHandler(this.goNowButton_Click);
            // 
            // ContactUsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 255);
            this.Name = "ContactUsDlg";
            this.ShowIcon = false;
            this.Text = "Contact Us";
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
