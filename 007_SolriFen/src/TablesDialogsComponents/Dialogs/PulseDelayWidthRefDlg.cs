/*
 * A small window that shows the delay/width reference image stretched to fill it. It stays on top,
 * is centered on its parent and cannot be minimized or maximized.
 */
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    #region PulseDelayWidthRefDlg

    public class PulseDelayWidthRefDlg : Form
    {
        private PictureBox delayWidthPictureBox;
        private System.ComponentModel.IContainer components = null;

        public PulseDelayWidthRefDlg()
        {
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image is set as BackgroundImage, not Image.
        /// </summary>
        private void InitializeComponent()
        {
            this.delayWidthPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.delayWidthPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // delayWidthPictureBox
            // 
            this.delayWidthPictureBox.BackgroundImage = global::SolriFen.Properties.Resources.delayWidthRef;
            this.delayWidthPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.delayWidthPictureBox.Location = new System.Drawing.Point(0, 0);
            this.delayWidthPictureBox.Name = "delayWidthPictureBox";
            this.delayWidthPictureBox.Size = new System.Drawing.Size(676, 148);
            this.delayWidthPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.delayWidthPictureBox.TabIndex = 0;
            this.delayWidthPictureBox.TabStop = false;
            // 
            // PulseDelayWidthRefDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 148);
            this.Controls.Add(this.delayWidthPictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PulseDelayWidthRefDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Width Delay Reference";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.delayWidthPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
    #endregion
}
