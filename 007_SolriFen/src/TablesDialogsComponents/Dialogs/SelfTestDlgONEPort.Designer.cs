namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class SelfTestDlgONEPort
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
            this.selftestMessageListView = new System.Windows.Forms.ListView();
            this.selfTestMessageLabel = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.saveAsButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.saveAsButton);
            this.scrollablePanel.Controls.Add(this.printButton);
            this.scrollablePanel.Controls.Add(this.startButton);
            this.scrollablePanel.Controls.Add(this.selfTestMessageLabel);
            this.scrollablePanel.Controls.Add(this.selftestMessageListView);
            this.scrollablePanel.Size = new System.Drawing.Size(559, 354);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(559, 354);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(559, 379);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // selftestMessageListView
            // 
            this.selftestMessageListView.Location = new System.Drawing.Point(31, 48);
            this.selftestMessageListView.Name = "selftestMessageListView";
            this.selftestMessageListView.Size = new System.Drawing.Size(484, 284);
            this.selftestMessageListView.TabIndex = 11;
            this.selftestMessageListView.TileSize = new System.Drawing.Size(450, 18);
            this.selftestMessageListView.UseCompatibleStateImageBehavior = false;
            this.selftestMessageListView.View = System.Windows.Forms.View.Tile;
            // 
            // selfTestMessageLabel
            // 
            this.selfTestMessageLabel.AutoSize = true;
            this.selfTestMessageLabel.Location = new System.Drawing.Point(28, 28);
            this.selfTestMessageLabel.Name = "selfTestMessageLabel";
            this.selfTestMessageLabel.Size = new System.Drawing.Size(95, 13);
            this.selfTestMessageLabel.TabIndex = 6;
            this.selfTestMessageLabel.Text = "Self Test Message";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(31, 343);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(78, 22);
            this.startButton.TabIndex = 7;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(353, 19);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(78, 22);
            this.printButton.TabIndex = 9;
            this.printButton.Text = "Print";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // saveAsButton
            // 
            this.saveAsButton.Location = new System.Drawing.Point(437, 19);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(78, 22);
            this.saveAsButton.TabIndex = 10;
            this.saveAsButton.Text = "Save As";
            this.saveAsButton.UseVisualStyleBackColor = true;
            this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(437, 343);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(78, 22);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // SelfTestDlgONEPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 379);
            this.ControlBox = false;
            this.Name = "SelfTestDlg";
            this.Text = "Self Test";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView selftestMessageListView;
        private System.Windows.Forms.Label selfTestMessageLabel;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button saveAsButton;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
