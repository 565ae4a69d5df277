namespace SolriFen.MenuComponents.Menus
{
    partial class EyeDiagramADK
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.eyeDiagMenuItem = new SolriFen.MenuComponents.SubRMenuItem();
            this.eyeDiagSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.siAnalysisMenuItem = new SolriFen.MenuComponents.SubRMenuItem();
            this.siAnalysisSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "TimeDomain ADK";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eyeDiagMenuItem,
            this.eyeDiagSeparator,
            this.siAnalysisMenuItem,
            this.siAnalysisSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 136);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // eyeDiagMenuItem
            // 
            this.eyeDiagMenuItem.ActiveItem = false;
            this.eyeDiagMenuItem.AutoSize = false;
            this.eyeDiagMenuItem.HasAssociatedTable = false;
            this.eyeDiagMenuItem.Name = "eyeDiagMenuItem";
            this.eyeDiagMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.eyeDiagMenuItem.ParamLabel = "Eye Diagram";
            this.eyeDiagMenuItem.RadioGroupName = null;
            this.eyeDiagMenuItem.RadioSelected = false;
            this.eyeDiagMenuItem.Rollover = false;
            this.eyeDiagMenuItem.ShowChecked = false;
            this.eyeDiagMenuItem.ShowHasSubMenu = false;
            this.eyeDiagMenuItem.ShowRadio = true;
            this.eyeDiagMenuItem.Size = new System.Drawing.Size(198, 58);
            this.eyeDiagMenuItem.SubMenuName = null;
            this.eyeDiagMenuItem.TableName = null;
            this.eyeDiagMenuItem.Text = "Eye Diagram";
            this.eyeDiagMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.eyeDiagMenuItem.Click += new System.EventHandler(this.eyeDiagMenuItem_Click);
            // 
            // eyeDiagSeparator
            // 
            this.eyeDiagSeparator.Name = "eyeDiagSeparator";
            this.eyeDiagSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // siAnalysisMenuItem
            // 
            this.siAnalysisMenuItem.ActiveItem = false;
            this.siAnalysisMenuItem.AutoSize = false;
            this.siAnalysisMenuItem.HasAssociatedTable = false;
            this.siAnalysisMenuItem.Name = "siAnalysisMenuItem";
            this.siAnalysisMenuItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.siAnalysisMenuItem.ParamLabel = "SI Analysis";
            this.siAnalysisMenuItem.RadioGroupName = null;
            this.siAnalysisMenuItem.RadioSelected = false;
            this.siAnalysisMenuItem.Rollover = false;
            this.siAnalysisMenuItem.ShowChecked = false;
            this.siAnalysisMenuItem.ShowHasSubMenu = false;
            this.siAnalysisMenuItem.ShowRadio = true;
            this.siAnalysisMenuItem.Size = new System.Drawing.Size(198, 58);
            this.siAnalysisMenuItem.SubMenuName = null;
            this.siAnalysisMenuItem.TableName = null;
            this.siAnalysisMenuItem.Text = "SI Analysis";
            this.siAnalysisMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.siAnalysisMenuItem.Click += new System.EventHandler(this.siAnalysisMenuItem_Click);
            // 
            // siAnalysisSeparator
            // 
            this.siAnalysisSeparator.Name = "siAnalysisSeparator";
            this.siAnalysisSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // EyeDiagramADK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "EyeDiagramADK";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "TimeDomain ADK";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem eyeDiagMenuItem;
        private System.Windows.Forms.ToolStripSeparator eyeDiagSeparator;
        private SubRMenuItem siAnalysisMenuItem;
        private System.Windows.Forms.ToolStripSeparator siAnalysisSeparator;
    }
}
