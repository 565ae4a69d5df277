using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;




namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class LinearPowerCalRemoteDlg : BaseDialogControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code


        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.calStatusLabel = new System.Windows.Forms.Label();
            this.percentageLabel = new System.Windows.Forms.Label();
            this.calProgressBar = new System.Windows.Forms.ProgressBar();
            this.warningLabel = new System.Windows.Forms.Label();
            this.descripLabel2 = new System.Windows.Forms.Label();
            this.descripLabel1 = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.scrollablePanel.Controls.Add(this.descripLabel2);
            this.scrollablePanel.Controls.Add(this.descripLabel1);
            this.scrollablePanel.Controls.Add(this.warningLabel);
            this.scrollablePanel.Controls.Add(this.calStatusLabel);
            this.scrollablePanel.Controls.Add(this.percentageLabel);
            this.scrollablePanel.Controls.Add(this.calProgressBar);
            this.scrollablePanel.Size = new System.Drawing.Size(472, 162);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(472, 162);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(472, 187);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // calStatusLabel
            // 
            this.calStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calStatusLabel.AutoSize = true;
            this.calStatusLabel.Location = new System.Drawing.Point(17, 127);
            this.calStatusLabel.Name = "calStatusLabel";
            this.calStatusLabel.Size = new System.Drawing.Size(125, 13);
            this.calStatusLabel.TabIndex = 0;
            this.calStatusLabel.Text = "Calibration in progress ....";
            // 
            // percentageLabel
            // 
            this.percentageLabel.AutoSize = true;
            this.percentageLabel.Location = new System.Drawing.Point(423, 102);
            this.percentageLabel.Name = "percentageLabel";
            this.percentageLabel.Size = new System.Drawing.Size(30, 13);
            this.percentageLabel.TabIndex = 0;
            this.percentageLabel.Text = "0.0%";
            // 
            // calProgressBar
            // 
            this.calProgressBar.Location = new System.Drawing.Point(20, 92);
            this.calProgressBar.Name = "calProgressBar";
            this.calProgressBar.Size = new System.Drawing.Size(397, 23);
            this.calProgressBar.Step = 1;
            this.calProgressBar.TabIndex = 0;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(19, 76);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(50, 13);
            this.warningLabel.TabIndex = 4;
            this.warningLabel.Text = "Warning:";
            this.warningLabel.Visible = false;
            // 
            // descripLabel2
            // 
            this.descripLabel2.AutoSize = true;
            this.descripLabel2.Location = new System.Drawing.Point(10, 46);
            this.descripLabel2.Name = "descripLabel2";
            this.descripLabel2.Size = new System.Drawing.Size(409, 13);
            this.descripLabel2.TabIndex = 6;
            this.descripLabel2.Text = "across the power sweep range to provide a linear power level at the calibration p" +
    "lane.";
            // 
            // descripLabel1
            // 
            this.descripLabel1.AutoSize = true;
            this.descripLabel1.Location = new System.Drawing.Point(10, 24);
            this.descripLabel1.Name = "descripLabel1";
            this.descripLabel1.Size = new System.Drawing.Size(450, 13);
            this.descripLabel1.TabIndex = 5;
            this.descripLabel1.Text = "Power calibration in power sweep adjusts the source output power for the frequenc" +
    "y specified ";
            // 
            // LinearPowerCalRemoteDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(472, 187);
            this.ControlBox = false;
            this.Name = "LinearPowerCalRemoteDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Power Calibration (Port 1)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        protected Label percentageLabel;
        private Label descripLabel2;
        private Label descripLabel1;
        private Label calStatusLabel;
        private ProgressBar calProgressBar;
        private Label warningLabel;
    }
}
