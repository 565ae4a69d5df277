namespace SolriFen
{
    partial class PowerUpSelfTest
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
            this.selfTestLBL = new System.Windows.Forms.Label();
            this.tstNameLbl = new System.Windows.Forms.Label();
            this.rsltLabel = new System.Windows.Forms.Label();
            this.softwareVersionLbl = new System.Windows.Forms.Label();
            this.dspVersionLbl = new System.Windows.Forms.Label();
            this.smoothProgressBar = new SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar();
            this.SuspendLayout();
            // 
            // selfTestLBL
            // 
            this.selfTestLBL.AutoSize = true;
            this.selfTestLBL.BackColor = System.Drawing.Color.Transparent;
            this.selfTestLBL.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selfTestLBL.ForeColor = System.Drawing.Color.Black;
            this.selfTestLBL.Location = new System.Drawing.Point(28, 63);
            this.selfTestLBL.Name = "selfTestLBL";
            this.selfTestLBL.Size = new System.Drawing.Size(235, 18);
            this.selfTestLBL.TabIndex = 1;
            this.selfTestLBL.Text = "Power Up SelfTest in Progress";
            // 
            // tstNameLbl
            // 
            this.tstNameLbl.AutoSize = true;
            this.tstNameLbl.BackColor = System.Drawing.Color.Transparent;
            this.tstNameLbl.ForeColor = System.Drawing.Color.Black;
            this.tstNameLbl.Location = new System.Drawing.Point(28, 186);
            this.tstNameLbl.Name = "tstNameLbl";
            this.tstNameLbl.Size = new System.Drawing.Size(56, 13);
            this.tstNameLbl.TabIndex = 2;
            this.tstNameLbl.Text = "TestName";
            // 
            // rsltLabel
            // 
            this.rsltLabel.AutoSize = true;
            this.rsltLabel.BackColor = System.Drawing.Color.Transparent;
            this.rsltLabel.Location = new System.Drawing.Point(188, 186);
            this.rsltLabel.Name = "rsltLabel";
            this.rsltLabel.Size = new System.Drawing.Size(35, 13);
            this.rsltLabel.TabIndex = 3;
            this.rsltLabel.Text = "PASS";
            // 
            // softwareVersionLbl
            // 
            this.softwareVersionLbl.AutoSize = true;
            this.softwareVersionLbl.BackColor = System.Drawing.Color.Transparent;
            this.softwareVersionLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.softwareVersionLbl.ForeColor = System.Drawing.Color.Black;
            this.softwareVersionLbl.Location = new System.Drawing.Point(28, 9);
            this.softwareVersionLbl.Name = "softwareVersionLbl";
            this.softwareVersionLbl.Size = new System.Drawing.Size(0, 16);
            this.softwareVersionLbl.TabIndex = 4;
            // 
            // dspVersionLbl
            // 
            this.dspVersionLbl.AutoSize = true;
            this.dspVersionLbl.BackColor = System.Drawing.Color.Transparent;
            this.dspVersionLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dspVersionLbl.ForeColor = System.Drawing.Color.Black;
            this.dspVersionLbl.Location = new System.Drawing.Point(28, 38);
            this.dspVersionLbl.Name = "dspVersionLbl";
            this.dspVersionLbl.Size = new System.Drawing.Size(0, 16);
            this.dspVersionLbl.TabIndex = 5;
            // 
            // smoothProgressBar
            // 
            this.smoothProgressBar.FontColor = System.Drawing.Color.Black;
            this.smoothProgressBar.GradColor = SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar.GradientColor.Custom;
            this.smoothProgressBar.GradientBottom = System.Drawing.Color.DarkBlue;
            this.smoothProgressBar.GradientTop = System.Drawing.Color.AliceBlue;
            this.smoothProgressBar.Location = new System.Drawing.Point(31, 248);
            this.smoothProgressBar.Name = "smoothProgressBar";
            this.smoothProgressBar.Percentage = 0;
            this.smoothProgressBar.ProgressStyle = SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar.ProgressBarStyles.Gradient;
            this.smoothProgressBar.ShowText = true;
            this.smoothProgressBar.Size = new System.Drawing.Size(225, 23);
            this.smoothProgressBar.TabIndex = 0;
            this.smoothProgressBar.TxtLocation = SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar.TextLocation.Center;
            // 
            // PowerUpSelfTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolriFen.Properties.Resources.SplashScreen_small_edit8;
            this.ClientSize = new System.Drawing.Size(516, 344);
            this.Controls.Add(this.dspVersionLbl);
            this.Controls.Add(this.softwareVersionLbl);
            this.Controls.Add(this.rsltLabel);
            this.Controls.Add(this.tstNameLbl);
            this.Controls.Add(this.selfTestLBL);
            this.Controls.Add(this.smoothProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PowerUpSelfTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VectorStar PowerUpSelfTest";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PowerUpSelfTest_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PowerUpSelfTest_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar smoothProgressBar;
        private System.Windows.Forms.Label selfTestLBL;
        private System.Windows.Forms.Label tstNameLbl;
        private System.Windows.Forms.Label rsltLabel;
        private System.Windows.Forms.Label softwareVersionLbl;
        private System.Windows.Forms.Label dspVersionLbl;
    }
}
