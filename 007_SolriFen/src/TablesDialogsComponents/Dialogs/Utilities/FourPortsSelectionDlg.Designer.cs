using System;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    partial class FourPortsSelectionDlg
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
            this.traceSelectGrpBox = new System.Windows.Forms.GroupBox();
            this.port4Btn = new System.Windows.Forms.Button();
            this.port3Btn = new System.Windows.Forms.Button();
            this.port2Btn = new System.Windows.Forms.Button();
            this.port1Btn = new System.Windows.Forms.Button();
            this.traceSelectGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // traceSelectGrpBox
            // 
            this.traceSelectGrpBox.Controls.Add(this.port4Btn);
            this.traceSelectGrpBox.Controls.Add(this.port3Btn);
            this.traceSelectGrpBox.Controls.Add(this.port2Btn);
            this.traceSelectGrpBox.Controls.Add(this.port1Btn);
            this.traceSelectGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceSelectGrpBox.Location = new System.Drawing.Point(28, 23);
            this.traceSelectGrpBox.Name = "traceSelectGrpBox";
            this.traceSelectGrpBox.Size = new System.Drawing.Size(306, 186);
            this.traceSelectGrpBox.TabIndex = 0;
            this.traceSelectGrpBox.TabStop = false;
            this.traceSelectGrpBox.Text = "Choose a port to use";
            // 
            // port4Btn
            // 
            this.port4Btn.BackColor = System.Drawing.Color.Cyan;
            this.port4Btn.Location = new System.Drawing.Point(154, 94);
            this.port4Btn.Name = "port4Btn";
            this.port4Btn.Size = new System.Drawing.Size(122, 56);
            this.port4Btn.TabIndex = 4;
            this.port4Btn.Text = "Port 4";
            this.port4Btn.UseVisualStyleBackColor = false;
            this.port4Btn.Click += new System.EventHandler(this.portBtn_Click);
            // 
            // port3Btn
            // 
            this.port3Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.port3Btn.Location = new System.Drawing.Point(26, 94);
            this.port3Btn.Name = "port3Btn";
            this.port3Btn.Size = new System.Drawing.Size(122, 56);
            this.port3Btn.TabIndex = 3;
            this.port3Btn.Text = "Port 3";
            this.port3Btn.UseVisualStyleBackColor = false;
            this.port3Btn.Click += new System.EventHandler(this.portBtn_Click);
            // 
            // port2Btn
            // 
            this.port2Btn.BackColor = System.Drawing.Color.Lime;
            this.port2Btn.Location = new System.Drawing.Point(154, 32);
            this.port2Btn.Name = "port2Btn";
            this.port2Btn.Size = new System.Drawing.Size(122, 56);
            this.port2Btn.TabIndex = 1;
            this.port2Btn.Text = "Port 2";
            this.port2Btn.UseVisualStyleBackColor = false;
            this.port2Btn.Click += new System.EventHandler(this.portBtn_Click);
            // 
            // port1Btn
            // 
            this.port1Btn.BackColor = System.Drawing.Color.Yellow;
            this.port1Btn.Location = new System.Drawing.Point(26, 32);
            this.port1Btn.Name = "port1Btn";
            this.port1Btn.Size = new System.Drawing.Size(122, 56);
            this.port1Btn.TabIndex = 0;
            this.port1Btn.Text = "Port 1";
            this.port1Btn.UseVisualStyleBackColor = false;
            this.port1Btn.Click += new System.EventHandler(this.portBtn_Click);
            // 
            // FourPortsSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 230);
            this.Controls.Add(this.traceSelectGrpBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FourPortsSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Port";
            this.TopMost = true;
            this.traceSelectGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox traceSelectGrpBox;
        private System.Windows.Forms.Button port1Btn;
        private System.Windows.Forms.Button port2Btn;
        private System.Windows.Forms.Button port4Btn;
        private System.Windows.Forms.Button port3Btn;
    }
}
