using System;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    partial class ComboSelectionBox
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
            this.instructionLO = new System.Windows.Forms.RichTextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.selectionComboBox = new System.Windows.Forms.ComboBox();
            this.selectionName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // instructionLO
            // 
            this.instructionLO.BackColor = System.Drawing.SystemColors.Control;
            this.instructionLO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instructionLO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionLO.Location = new System.Drawing.Point(23, 12);
            this.instructionLO.Name = "instructionLO";
            this.instructionLO.ReadOnly = true;
            this.instructionLO.Size = new System.Drawing.Size(355, 25);
            this.instructionLO.TabIndex = 6;
            this.instructionLO.Text = "Select the appropriate entry below.   Select OK when done.";
            // 
            // okBtn
            // 
            this.okBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
            this.okBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.okBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okBtn.Location = new System.Drawing.Point(240, 43);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(73, 34);
            this.okBtn.TabIndex = 7;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // selectionComboBox
            // 
            this.selectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectionComboBox.FormattingEnabled = true;
            this.selectionComboBox.Location = new System.Drawing.Point(96, 51);
            this.selectionComboBox.Name = "selectionComboBox";
            this.selectionComboBox.Size = new System.Drawing.Size(110, 21);
            this.selectionComboBox.TabIndex = 9;
            // 
            // selectionName
            // 
            this.selectionName.AutoSize = true;
            this.selectionName.Location = new System.Drawing.Point(26, 54);
            this.selectionName.Name = "selectionName";
            this.selectionName.Size = new System.Drawing.Size(50, 13);
            this.selectionName.TabIndex = 10;
            this.selectionName.Text = "Com Port";
            // 
            // ComboSelectionBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 99);
            this.Controls.Add(this.selectionName);
            this.Controls.Add(this.selectionComboBox);
            this.Controls.Add(this.instructionLO);
            this.Controls.Add(this.okBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComboSelectionBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ComboInputBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox instructionLO;
        private System.Windows.Forms.Button okBtn;
        protected System.Windows.Forms.ComboBox selectionComboBox;
        private System.Windows.Forms.Label selectionName;
    }
}
