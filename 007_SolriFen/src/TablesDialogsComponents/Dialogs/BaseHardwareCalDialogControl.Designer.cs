namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class BaseHardwareCalDialogControl
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Button startCalButton;
        protected System.Windows.Forms.Button closeButton;
        protected System.Windows.Forms.Button abortCalButton;
        protected System.Windows.Forms.Label calStatusLabel;
        protected System.Windows.Forms.Label percentageLabel;
        protected System.Windows.Forms.ProgressBar calProgressBar;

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
            this.startCalButton = new System.Windows.Forms.Button();
            this.abortCalButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.calStatusLabel = new System.Windows.Forms.Label();
            this.percentageLabel = new System.Windows.Forms.Label();
            this.calProgressBar = new System.Windows.Forms.ProgressBar();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.scrollablePanel.Controls.Add(this.calStatusLabel);
            this.scrollablePanel.Controls.Add(this.percentageLabel);
            this.scrollablePanel.Controls.Add(this.calProgressBar);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.abortCalButton);
            this.scrollablePanel.Controls.Add(this.startCalButton);
            this.scrollablePanel.Size = new System.Drawing.Size(472, 233);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(472, 233);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(472, 258);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(77, 179);
            this.startCalButton.Name = "startCalButton";
            this.startCalButton.Size = new System.Drawing.Size(75, 23);
            this.startCalButton.TabIndex = 0;
            this.startCalButton.Text = "Start Cal";
            this.startCalButton.UseVisualStyleBackColor = true;
            this.startCalButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(158, 179);
            this.abortCalButton.Name = "abortCalButton";
            this.abortCalButton.Size = new System.Drawing.Size(75, 23);
            this.abortCalButton.TabIndex = 1;
            this.abortCalButton.Text = "Abort Cal";
            this.abortCalButton.UseVisualStyleBackColor = true;
            this.abortCalButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(346, 179);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.AutoSize = true;
            this.calStatusLabel.Location = new System.Drawing.Point(21, 164);
            this.calStatusLabel.Name = "calStatusLabel";
            this.calStatusLabel.Size = new System.Drawing.Size(52, 13);
            this.calStatusLabel.TabIndex = 0;
            this.calStatusLabel.Text = "cal status";
            this.calStatusLabel.Visible = false;
            // 
            // percentageLabel
            // 
            this.percentageLabel.AutoSize = true;
            this.percentageLabel.Location = new System.Drawing.Point(427, 139);
            this.percentageLabel.Name = "percentageLabel";
            this.percentageLabel.Size = new System.Drawing.Size(30, 13);
            this.percentageLabel.TabIndex = 0;
            this.percentageLabel.Text = "0.0%";
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(24, 129);
            this.calProgressBar.Name = "calProgressBar";
            this.calProgressBar.Size = new System.Drawing.Size(397, 23);
            this.calProgressBar.Step = 1;
            this.calProgressBar.TabIndex = 0;
            // 
            // BaseHardwareCalDialogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(472, 258);
            this.ControlBox = false;
            this.Name = "BaseHardwareCalDialogControl";
            this.Text = "BaseHardwareCalDialogControl";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
