
namespace SolriFen.MenuComponents.Menus
{
    partial class SpectrumAnalysisSetupMenu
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
            this.SAConfigurationSub = new SubRMenuItem();
            this.SAConfigurationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SAFrequencySub = new SubRMenuItem();
            this.SAFrequencySubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SAScalingSub = new SubRMenuItem();
            this.SAScalingSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SAAveragingSub = new SubRMenuItem();
            this.SAAveragingSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SASweepModeTO = new ToggleRMenuItem();
            this.SASweepModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SAMarkerSub = new SubRMenuItem();
            this.SAMarkerSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.SADetectionModeSub = new SelectionRMenuItem();
            this.SADetectionModeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "SPA Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(181, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAConfigurationSub,
            this.SAConfigurationSubSeparator,
            this.SAFrequencySub,
            this.SAFrequencySubSeparator,
            this.SAScalingSub,
            this.SAScalingSubSeparator,
            this.SAAveragingSub,
            this.SAAveragingSubSeparator,
            this.SAMarkerSub,
            this.SAMarkerSubSeparator,
            this.SASweepModeTO,
            this.SASweepModeTOSeparator,
            this.SADetectionModeSub,
            this.SADetectionModeSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 471);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(181, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(181, 558);
            // 
            // SAConfigurationSub
            // 
            this.SAConfigurationSub.ActiveItem = false;
            this.SAConfigurationSub.AutoSize = false;
            this.SAConfigurationSub.DoubleClickEnabled = true;
            this.SAConfigurationSub.HasAssociatedTable = false;
            this.SAConfigurationSub.Name = "SAConfigurationSub";
            this.SAConfigurationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SAConfigurationSub.ParamLabel = "Spectrum Analysis Configuration";
            this.SAConfigurationSub.RadioGroupName = null;
            this.SAConfigurationSub.RadioSelected = false;
            this.SAConfigurationSub.Rollover = false;
            this.SAConfigurationSub.ShowChecked = false;
            this.SAConfigurationSub.ShowHasSubMenu = true;
            this.SAConfigurationSub.ShowRadio = true;
            this.SAConfigurationSub.Size = new System.Drawing.Size(198, 58);
            this.SAConfigurationSub.SubMenuName = null;
            this.SAConfigurationSub.TableName = null;
            this.SAConfigurationSub.Text = "Spectrum Analysis Configuration";
            this.SAConfigurationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SAConfigurationSub.Click += new System.EventHandler(this.SAConfigurationSub_Click);
            // 
            // SAConfigurationSubSeparator
            // 
            this.SAConfigurationSubSeparator.Name = "SAConfigurationSubSeparator";
            this.SAConfigurationSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SAFrequencySub
            // 
            this.SAFrequencySub.ActiveItem = false;
            this.SAFrequencySub.AutoSize = false;
            this.SAFrequencySub.DoubleClickEnabled = true;
            this.SAFrequencySub.HasAssociatedTable = false;
            this.SAFrequencySub.Name = "SAFrequencySub";
            this.SAFrequencySub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SAFrequencySub.ParamLabel = "Frequency";
            this.SAFrequencySub.RadioGroupName = null;
            this.SAFrequencySub.RadioSelected = false;
            this.SAFrequencySub.Rollover = false;
            this.SAFrequencySub.ShowChecked = false;
            this.SAFrequencySub.ShowHasSubMenu = true;
            this.SAFrequencySub.ShowRadio = true;
            this.SAFrequencySub.Size = new System.Drawing.Size(198, 58);
            this.SAFrequencySub.SubMenuName = "LinLogFrequencyMenu";
            this.SAFrequencySub.TableName = null;
            this.SAFrequencySub.Text = "Frequency";
            this.SAFrequencySub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // SAFrequencySubSeparator
            // 
            this.SAFrequencySubSeparator.Name = "SAFrequencySubSeparator";
            this.SAFrequencySubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SAScalingSub
            // 
            this.SAScalingSub.ActiveItem = false;
            this.SAScalingSub.AutoSize = false;
            this.SAScalingSub.DoubleClickEnabled = true;
            this.SAScalingSub.HasAssociatedTable = false;
            this.SAScalingSub.Name = "SAScalingSub";
            this.SAScalingSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SAScalingSub.ParamLabel = "Scaling";
            this.SAScalingSub.RadioGroupName = null;
            this.SAScalingSub.RadioSelected = false;
            this.SAScalingSub.Rollover = false;
            this.SAScalingSub.ShowChecked = false;
            this.SAScalingSub.ShowHasSubMenu = true;
            this.SAScalingSub.ShowRadio = true;
            this.SAScalingSub.Size = new System.Drawing.Size(198, 58);
            this.SAScalingSub.SubMenuName = "ScaleMenu";
            this.SAScalingSub.TableName = null;
            this.SAScalingSub.Text = "Scaling";
            this.SAScalingSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // SAScalingSubSeparator
            // 
            this.SAScalingSubSeparator.Name = "SAScalingSubSeparator";
            this.SAScalingSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SAAveragingSub
            // 
            this.SAAveragingSub.ActiveItem = false;
            this.SAAveragingSub.AutoSize = false;
            this.SAAveragingSub.DoubleClickEnabled = true;
            this.SAAveragingSub.HasAssociatedTable = false;
            this.SAAveragingSub.Name = "SAAveragingSub";
            this.SAAveragingSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SAAveragingSub.ParamLabel = "Averaging";
            this.SAAveragingSub.RadioGroupName = null;
            this.SAAveragingSub.RadioSelected = false;
            this.SAAveragingSub.Rollover = false;
            this.SAAveragingSub.ShowChecked = false;
            this.SAAveragingSub.ShowHasSubMenu = true;
            this.SAAveragingSub.ShowRadio = true;
            this.SAAveragingSub.Size = new System.Drawing.Size(198, 58);
            this.SAAveragingSub.SubMenuName = "AveragingMenu";
            this.SAAveragingSub.TableName = null;
            this.SAAveragingSub.Text = "Averaging";
            this.SAAveragingSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // SAAveragingSubSeparator
            // 
            this.SAAveragingSubSeparator.Name = "SAAveragingSubSeparator";
            this.SAAveragingSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SASweepModeTO
            // 
            this.SASweepModeTO.ActiveItem = false;
            this.SASweepModeTO.AutoSize = false;
            this.SASweepModeTO.HasAssociatedTable = false;
            this.SASweepModeTO.Name = "SASweepModeTO";
            this.SASweepModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SASweepModeTO.ParamLabel = "Sweep Mode";
            this.SASweepModeTO.RadioGroupName = null;
            this.SASweepModeTO.RadioSelected = false;
            this.SASweepModeTO.Rollover = false;
            this.SASweepModeTO.ShowChecked = false;
            this.SASweepModeTO.ShowHasSubMenu = false;
            this.SASweepModeTO.ShowRadio = true;
            this.SASweepModeTO.Size = new System.Drawing.Size(198, 58);
            this.SASweepModeTO.SubMenuName = null;
            this.SASweepModeTO.TableName = null;
            this.SASweepModeTO.Text = "Sweep Mode";
            this.SASweepModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.SASweepModeTO.ToggleSel1 = "Classical";
            this.SASweepModeTO.ToggleSel2 = "VNA-Like";
            this.SASweepModeTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.SASweepModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.SASweepModeTO.Click += new System.EventHandler(this.SASweepModeTO_Click);
            // 
            // SASweepModeTOSeparator
            // 
            this.SASweepModeTOSeparator.Name = "SASweepModeTOSeparator";
            this.SASweepModeTOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SAMarkerSub
            // 
            this.SAMarkerSub.ActiveItem = false;
            this.SAMarkerSub.AutoSize = false;
            this.SAMarkerSub.DoubleClickEnabled = true;
            this.SAMarkerSub.HasAssociatedTable = false;
            this.SAMarkerSub.Name = "SAMarkerSub";
            this.SAMarkerSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SAMarkerSub.ParamLabel = "Marker";
            this.SAMarkerSub.RadioGroupName = null;
            this.SAMarkerSub.RadioSelected = false;
            this.SAMarkerSub.Rollover = false;
            this.SAMarkerSub.ShowChecked = false;
            this.SAMarkerSub.ShowHasSubMenu = true;
            this.SAMarkerSub.ShowRadio = true;
            this.SAMarkerSub.Size = new System.Drawing.Size(198, 58);
            this.SAMarkerSub.SubMenuName = "MarkerMenu";
            this.SAMarkerSub.TableName = null;
            this.SAMarkerSub.Text = "Marker";
            this.SAMarkerSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // SAMarkerSubSeparator
            // 
            this.SAMarkerSubSeparator.Name = "SAMarkerSubSeparator";
            this.SAMarkerSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SADetectionModeSub
            // 
            this.SADetectionModeSub.ActiveItem = false;
            this.SADetectionModeSub.AutoSize = false;
            this.SADetectionModeSub.HasAssociatedTable = false;
            this.SADetectionModeSub.Name = "SADetectionModeSub";
            this.SADetectionModeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.SADetectionModeSub.ParamLabel = "Detection Mode";
            this.SADetectionModeSub.RadioGroupName = null;
            this.SADetectionModeSub.RadioSelected = false;
            this.SADetectionModeSub.Rollover = false;
            this.SADetectionModeSub.Selection = "";
            this.SADetectionModeSub.ShowChecked = false;
            this.SADetectionModeSub.ShowHasSubMenu = true;
            this.SADetectionModeSub.ShowRadio = true;
            this.SADetectionModeSub.Size = new System.Drawing.Size(198, 58);
            this.SADetectionModeSub.SubMenuName = "SpectrumAnalysisDetectionModeMenu";
            this.SADetectionModeSub.TableName = null;
            this.SADetectionModeSub.Text = "Detection Mode";
            this.SADetectionModeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // SADetectionModeSubSeparator
            // 
            this.SADetectionModeSubSeparator.Name = "SADetectionModeSubSeparator";
            this.SADetectionModeSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SpectrumAnalysisSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MenuName = "SpectrumAnalysisSetupMenu";
            this.Name = "SpectrumAnalysisSetupMenu";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "SPA Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SubRMenuItem SAConfigurationSub;
        private System.Windows.Forms.ToolStripSeparator SAConfigurationSubSeparator;
        private SubRMenuItem SAFrequencySub;
        private System.Windows.Forms.ToolStripSeparator SAFrequencySubSeparator;
        private SubRMenuItem SAScalingSub;
        private System.Windows.Forms.ToolStripSeparator SAScalingSubSeparator;
        private SubRMenuItem SAAveragingSub;
        private System.Windows.Forms.ToolStripSeparator SAAveragingSubSeparator;
        private ToggleRMenuItem SASweepModeTO;
        private System.Windows.Forms.ToolStripSeparator SASweepModeTOSeparator;
        private SubRMenuItem SAMarkerSub;
        private System.Windows.Forms.ToolStripSeparator SAMarkerSubSeparator;
        private SelectionRMenuItem SADetectionModeSub;
        private System.Windows.Forms.ToolStripSeparator SADetectionModeSubSeparator;
    }
}
