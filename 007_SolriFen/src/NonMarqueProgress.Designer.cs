using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace SolriFen
{
    partial class NonMarqueProgress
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
            this.functionName = new System.Windows.Forms.Label();
            this.pleaseWaitLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // functionName
            // 
            this.functionName.AutoSize = true;
            this.functionName.BackColor = System.Drawing.Color.Transparent;
            this.functionName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.functionName.ForeColor = System.Drawing.Color.Black;
            this.functionName.Location = new System.Drawing.Point(35, 9);
            this.functionName.Name = "functionName";
            this.functionName.Size = new System.Drawing.Size(132, 16);
            this.functionName.TabIndex = 1;
            this.functionName.Text = "Function in Process";
            // 
            // pleaseWaitLbl
            // 
            this.pleaseWaitLbl.AutoSize = true;
            this.pleaseWaitLbl.BackColor = System.Drawing.Color.Transparent;
            this.pleaseWaitLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pleaseWaitLbl.ForeColor = System.Drawing.Color.Black;
            this.pleaseWaitLbl.Location = new System.Drawing.Point(35, 35);
            this.pleaseWaitLbl.Name = "pleaseWaitLbl";
            this.pleaseWaitLbl.Size = new System.Drawing.Size(104, 16);
            this.pleaseWaitLbl.TabIndex = 4;
            this.pleaseWaitLbl.Text = "Please Wait.....";
            // 
            // NonMarqueProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolriFen.Properties.Resources.SplashScreen_small_edit8;
            this.ClientSize = new System.Drawing.Size(292, 210);
            this.Controls.Add(this.pleaseWaitLbl);
            this.Controls.Add(this.functionName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NonMarqueProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Marque Progress";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label functionName;
        private System.Windows.Forms.Label pleaseWaitLbl;
    }
}
