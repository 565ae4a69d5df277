namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    partial class SxPFileViewDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileViewGrpBox = new System.Windows.Forms.GroupBox();
            this.fileContentRchTxtBox = new System.Windows.Forms.RichTextBox();
            this.closeBtn = new System.Windows.Forms.Button();
            this.fileViewGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileViewGrpBox
            // 
            this.fileViewGrpBox.Controls.Add(this.fileContentRchTxtBox);
            this.fileViewGrpBox.Location = new System.Drawing.Point(12, 12);
            this.fileViewGrpBox.Name = "fileViewGrpBox";
            this.fileViewGrpBox.Size = new System.Drawing.Size(425, 286);
            this.fileViewGrpBox.TabIndex = 0;
            this.fileViewGrpBox.TabStop = false;
            this.fileViewGrpBox.Text = "Loaded S1P file contents";
            // 
            // fileContentRchTxtBox
            // 
            this.fileContentRchTxtBox.Location = new System.Drawing.Point(6, 19);
            this.fileContentRchTxtBox.Name = "fileContentRchTxtBox";
            this.fileContentRchTxtBox.ReadOnly = true;
            this.fileContentRchTxtBox.Size = new System.Drawing.Size(413, 261);
            this.fileContentRchTxtBox.TabIndex = 0;
            this.fileContentRchTxtBox.Text = "";
            this.fileContentRchTxtBox.WordWrap = false;
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(362, 304);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 23);
            this.closeBtn.TabIndex = 1;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // SxPFileViewDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 335);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.fileViewGrpBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SxPFileViewDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View File - ";
            this.fileViewGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox fileViewGrpBox;
        private System.Windows.Forms.RichTextBox fileContentRchTxtBox;
        private System.Windows.Forms.Button closeBtn;
    }
}
