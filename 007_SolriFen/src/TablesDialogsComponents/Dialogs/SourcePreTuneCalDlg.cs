/*
 * Lays out the source pre-tune calibration dialog on top of the base calibration dialog's buttons,
 * progress bar and status labels. It adds a description label, one status label per source and a
 * 10 ms timer that closes the dialog; all are added to the base's scrollable panel.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class SourcePreTuneCalDlg : SolriFen.TablesDialogsComponents.Dialogs.BaseHardwareCalDialogControl
    {
        private System.Windows.Forms.Label descripLabel;
        /// <summary>
        /// Created with the components container, so the Dispose call below releases it too.
        /// </summary>
        private System.Windows.Forms.Timer formCloseTimer;
        private System.Windows.Forms.Label Source1PreTuneCalStatusLabel;
        /// <summary>
        /// Hidden by resetLocalVariables unless the second-source option is available.
        /// </summary>
        private System.Windows.Forms.Label Source2PreTuneCalStatusLabel;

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
            // When disposing is false, managed objects such as the timer container must not be
            // touched.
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
            this.components = new System.ComponentModel.Container();
            this.descripLabel = new System.Windows.Forms.Label();
            this.formCloseTimer = new System.Windows.Forms.Timer( this.components );
            this.Source1PreTuneCalStatusLabel = new System.Windows.Forms.Label();
            this.Source2PreTuneCalStatusLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // startCalButton
            // 
            this.startCalButton.Location = new System.Drawing.Point(67, 145);
            this.startCalButton.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(387, 145);
            // 
            // abortCalButton
            // 
            this.abortCalButton.Location = new System.Drawing.Point(163, 145);
            this.abortCalButton.TabIndex = 2;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Location = new System.Drawing.Point(26, 76);
            // 
            // percentageLabel
            // 
            this.percentageLabel.Location = new System.Drawing.Point(432, 60);
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(29, 50);
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add( this.Source2PreTuneCalStatusLabel );
            this.scrollablePanel.Controls.Add( this.Source1PreTuneCalStatusLabel );
            this.scrollablePanel.Controls.Add( this.descripLabel );
            this.scrollablePanel.Size = new System.Drawing.Size(490, 182);
            this.scrollablePanel.Controls.SetChildIndex( this.calStatusLabel, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.startCalButton, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.abortCalButton, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.closeButton, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.percentageLabel, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.calProgressBar, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.descripLabel, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.Source1PreTuneCalStatusLabel, 0 );
            this.scrollablePanel.Controls.SetChildIndex( this.Source2PreTuneCalStatusLabel, 0 );
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(490, 182);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(490, 182);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // descripLabel
            // 
            this.descripLabel.AutoSize = true;
            this.descripLabel.Location = new System.Drawing.Point(26, 23);
            this.descripLabel.Name = "descripLabel";
            this.descripLabel.Size = new System.Drawing.Size(361, 13);
            this.descripLabel.TabIndex = 0;
            this.descripLabel.Text = "This calibration adjusts the pre-tune DAC values for phase locking purpose.";
            // 
            // formCloseTimer
            // 
            this.formCloseTimer.Interval = 10;
            this.formCloseTimer.Tick += new System.EventHandler( this.formCloseTimer_Tick );
            // 
            // Source1PreTuneCalStatusLabel
            // 
            this.Source1PreTuneCalStatusLabel.AutoSize = true;
            this.Source1PreTuneCalStatusLabel.Location = new System.Drawing.Point(26, 98);
            this.Source1PreTuneCalStatusLabel.Name = "Source1PreTuneCalStatusLabel";
            this.Source1PreTuneCalStatusLabel.Size = new System.Drawing.Size(137, 13);
            this.Source1PreTuneCalStatusLabel.TabIndex = 4;
            this.Source1PreTuneCalStatusLabel.Text = "Source1 pre-tune cal status";
            // 
            // Source2PreTuneCalStatusLabel
            // 
            this.Source2PreTuneCalStatusLabel.AutoSize = true;
            this.Source2PreTuneCalStatusLabel.Location = new System.Drawing.Point(26, 120);
            this.Source2PreTuneCalStatusLabel.Name = "Source2PreTuneCalStatusLabel";
            this.Source2PreTuneCalStatusLabel.Size = new System.Drawing.Size(137, 13);
            this.Source2PreTuneCalStatusLabel.TabIndex = 5;
            this.Source2PreTuneCalStatusLabel.Text = "Source2 pre-tune cal status";
            // 
            // SourcePreTuneCalDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(490, 182);
            this.Name = "SourcePreTuneCalDlg";
            this.Text = "Src Pretune Cal";
            this.scrollablePanel.ResumeLayout( false );
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion
    }
}
