namespace SolriFen
{
    partial class MarqueProgress
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.functionName = new System.Windows.Forms.Label();
            this.pleaseWaitLbl = new System.Windows.Forms.Label();
            this.smoothProgressBar = new SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar();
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
            // smoothProgressBar
            // 
            this.smoothProgressBar.FontColor = System.Drawing.Color.Black;
            this.smoothProgressBar.GradColor = SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar.GradientColor.Custom;
            this.smoothProgressBar.GradientBottom = System.Drawing.Color.DarkBlue;
            this.smoothProgressBar.GradientTop = System.Drawing.Color.AliceBlue;
            this.smoothProgressBar.Location = new System.Drawing.Point(38, 54);
            this.smoothProgressBar.Name = "smoothProgressBar";
            this.smoothProgressBar.Percentage = 0;
            this.smoothProgressBar.ProgressStyle = SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar.ProgressBarStyles.Gradient;
            this.smoothProgressBar.ShowText = true;
            this.smoothProgressBar.Size = new System.Drawing.Size(225, 23);
            this.smoothProgressBar.TabIndex = 0;
            this.smoothProgressBar.TxtLocation = SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar.TextLocation.Center;
            // 
            // MarqueProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolriFen.Properties.Resources.SplashScreen_small_edit8;
            this.ClientSize = new System.Drawing.Size(292, 210);
            this.Controls.Add(this.pleaseWaitLbl);
            this.Controls.Add(this.functionName);
            this.Controls.Add(this.smoothProgressBar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarqueProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Marque Progress";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MarqueProgress_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarqueProgress_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SolriFen.TablesDialogsComponents.DialogItems.SmoothProgressBar smoothProgressBar;
        private System.Windows.Forms.Label functionName;
        private System.Windows.Forms.Label pleaseWaitLbl;
    }
}
