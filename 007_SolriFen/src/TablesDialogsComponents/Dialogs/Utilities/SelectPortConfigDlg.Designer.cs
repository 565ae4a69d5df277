using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    partial class SelectPortConfigDlg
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
            this.PortConfigGroupBox = new System.Windows.Forms.GroupBox();
            this.portPair14_23 = new System.Windows.Forms.Button();
            this.portPair13_24 = new System.Windows.Forms.Button();
            this.portPair12_34 = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.PortConfigGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.PortConfigGroupBox);
            this.scrollablePanel.Size = new System.Drawing.Size(399, 314);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(399, 314);
            this.toolStripContainer.Size = new System.Drawing.Size(399, 314);
            // 
            // PortConfigGroupBox
            // 
            this.PortConfigGroupBox.Controls.Add(this.portPair14_23);
            this.PortConfigGroupBox.Controls.Add(this.portPair13_24);
            this.PortConfigGroupBox.Controls.Add(this.portPair12_34);
            this.PortConfigGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortConfigGroupBox.Location = new System.Drawing.Point(48, 31);
            this.PortConfigGroupBox.Name = "PortConfigGroupBox";
            this.PortConfigGroupBox.Size = new System.Drawing.Size(306, 232);
            this.PortConfigGroupBox.TabIndex = 1;
            this.PortConfigGroupBox.TabStop = false;
            this.PortConfigGroupBox.Text = "Choose a Port Config to use";
            // 
            // portPair14_23
            // 
            this.portPair14_23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.portPair14_23.Location = new System.Drawing.Point(89, 156);
            this.portPair14_23.Name = "portPair14_23";
            this.portPair14_23.Size = new System.Drawing.Size(122, 56);
            this.portPair14_23.TabIndex = 3;
            this.portPair14_23.Text = "1:4, 2:3";
            this.portPair14_23.UseVisualStyleBackColor = false;
            this.portPair14_23.Click += new System.EventHandler(this.configButton_Click);
            // 
            // portPair13_24
            // 
            this.portPair13_24.BackColor = System.Drawing.Color.Lime;
            this.portPair13_24.Location = new System.Drawing.Point(89, 94);
            this.portPair13_24.Name = "portPair13_24";
            this.portPair13_24.Size = new System.Drawing.Size(122, 56);
            this.portPair13_24.TabIndex = 1;
            this.portPair13_24.Text = "1:3, 2:4";
            this.portPair13_24.UseVisualStyleBackColor = false;
            this.portPair13_24.Click += new System.EventHandler(this.configButton_Click);
            // 
            // portPair12_34
            // 
            this.portPair12_34.BackColor = System.Drawing.Color.Yellow;
            this.portPair12_34.Location = new System.Drawing.Point(89, 32);
            this.portPair12_34.Name = "portPair12_34";
            this.portPair12_34.Size = new System.Drawing.Size(122, 56);
            this.portPair12_34.TabIndex = 0;
            this.portPair12_34.Text = "1:2, 3:4";
            this.portPair12_34.UseVisualStyleBackColor = false;
            this.portPair12_34.Click += new System.EventHandler(this.configButton_Click);
            // 
            // SelectPortConfigDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 314);
            this.Name = "SelectPortConfigDlg";
            this.Text = "Select Port Config";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.PortConfigGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.GroupBox PortConfigGroupBox;
        private System.Windows.Forms.Button portPair14_23;
        private System.Windows.Forms.Button portPair13_24;
        private System.Windows.Forms.Button portPair12_34;
    }
}
