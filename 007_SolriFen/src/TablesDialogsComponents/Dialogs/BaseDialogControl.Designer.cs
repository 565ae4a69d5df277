namespace SolriFen.TablesDialogsComponents.Dialogs
{
    partial class BaseDialogControl
    {
        private System.ComponentModel.IContainer components = null;
        protected CustomAutoScrollPanel.ScrollablePanel scrollablePanel;
        protected System.Windows.Forms.ToolStripContainer toolStripContainer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.scrollablePanel = new CustomAutoScrollPanel.ScrollablePanel();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = false;
            this.toolStripContainer.ContentPanel.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripContainer.ContentPanel.Controls.Add(this.scrollablePanel);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 258);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.Size = new System.Drawing.Size(451, 258);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.Text = "toolStripContainer1";
            this.toolStripContainer.TopToolStripPanelVisible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScroll = true;
            this.scrollablePanel.AutoScrollHorizontalMaximum = 100;
            this.scrollablePanel.AutoScrollHorizontalMinimum = 0;
            this.scrollablePanel.AutoScrollHPos = 0;
            this.scrollablePanel.AutoScrollVerticalMaximum = 100;
            this.scrollablePanel.AutoScrollVerticalMinimum = 0;
            this.scrollablePanel.AutoScrollVPos = 0;
            this.scrollablePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scrollablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollablePanel.EnableAutoScrollHorizontal = false;
            this.scrollablePanel.EnableAutoScrollVertical = true;
            this.scrollablePanel.Location = new System.Drawing.Point(0, 0);
            this.scrollablePanel.Name = "scrollablePanel";
            this.scrollablePanel.Size = new System.Drawing.Size(451, 258);
            this.scrollablePanel.TabIndex = 0;
            this.scrollablePanel.VisibleAutoScrollHorizontal = false;
            this.scrollablePanel.VisibleAutoScrollVertical = true;
            // 
            // BaseDialogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(451, 258);
            this.Controls.Add(this.toolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseDialogControl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BaseDialogControl";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
