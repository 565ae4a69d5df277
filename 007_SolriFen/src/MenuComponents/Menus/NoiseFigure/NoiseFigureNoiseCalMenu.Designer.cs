namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    partial class NoiseFigureNoiseCalMenu
    {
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
            this.PerformNoiseCalibration = new SubRMenuItem();
            this.PerformNoiseCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.noiseCalLabel = new MenuLabel();
            this.noiseCalLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CollectDUTNoiseDataVNAB1 = new SubRMenuItem();
            this.PerformNoiseCalibrationVNAB1 = new SubRMenuItem();
            this.PerformNoiseCalibrationVNAB1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.PerformNoiseCalibrationVNAB2 = new SubRMenuItem();
            this.PerformNoiseCalibrationVNAB2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.GetS3Pdata = new SubRMenuItem();
            this.CollectDUTNoiseDataVNAB1Separator = new System.Windows.Forms.ToolStripSeparator();
            this.CombinerMeasurementTO = new ToggleRMenuItem();
            this.CombinerMeasurementSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CollectSwappedNoiseData = new SubRMenuItem();
            this.GetS3PdataSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.CollectDUTNoiseDataVNAB2 = new SubRMenuItem();
            this.CollectDUTNoiseDataVNAB2Separator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NF Noise Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(210, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noiseCalLabel,
            this.noiseCalLabelSeparator,            
            this.PerformNoiseCalibration,
            this.PerformNoiseCalSeparator,
            this.PerformNoiseCalibrationVNAB1,
            this.PerformNoiseCalibrationVNAB1Separator,
            this.PerformNoiseCalibrationVNAB2,
            this.PerformNoiseCalibrationVNAB2Separator,
            this.GetS3Pdata,
            this.GetS3PdataSeparator,
            this.CombinerMeasurementTO,
            this.CombinerMeasurementSeparator,
            this.CollectDUTNoiseDataVNAB1,
            this.CollectDUTNoiseDataVNAB1Separator,
            this.CollectDUTNoiseDataVNAB2,
            this.CollectDUTNoiseDataVNAB2Separator,
            this.CollectSwappedNoiseData});
            this.rMenuStrip.Size = new System.Drawing.Size(193, 560);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(210, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(210, 558);
            // 
            // PerformNoiseCalibration
            // 
            this.PerformNoiseCalibration.ActiveItem = false;
            this.PerformNoiseCalibration.AutoSize = false;
            this.PerformNoiseCalibration.HasAssociatedTable = false;
            this.PerformNoiseCalibration.Name = "PerformNoiseCalibration";
            this.PerformNoiseCalibration.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PerformNoiseCalibration.ParamLabel = "Perform Cal";
            this.PerformNoiseCalibration.RadioGroupName = null;
            this.PerformNoiseCalibration.RadioSelected = false;
            this.PerformNoiseCalibration.Rollover = false;
            this.PerformNoiseCalibration.ShowChecked = false;
            this.PerformNoiseCalibration.ShowHasSubMenu = false;
            this.PerformNoiseCalibration.ShowRadio = true;
            this.PerformNoiseCalibration.Size = new System.Drawing.Size(198, 58);
            this.PerformNoiseCalibration.SubMenuName = null;
            this.PerformNoiseCalibration.TableName = null;
            this.PerformNoiseCalibration.Text = "Perform Cal";
            this.PerformNoiseCalibration.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PerformNoiseCalSeparator
            // 
            this.PerformNoiseCalSeparator.Name = "PerformNoiseCalSeparator";
            this.PerformNoiseCalSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // noiseCalLabel
            // 
            this.noiseCalLabel.AutoSize = false;
            this.noiseCalLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noiseCalLabel.ForeColor = System.Drawing.Color.Blue;
            this.noiseCalLabel.Name = "noiseCalLabel";
            this.noiseCalLabel.ParamLabel = "--Noise Calibration--";
            this.noiseCalLabel.Size = new System.Drawing.Size(196, 19);
            this.noiseCalLabel.Text = "--Noise Calibration--";
            // 
            // noiseCalLabelSeparator
            // 
            this.noiseCalLabelSeparator.Name = "noiseCalLabelSeparator";
            this.noiseCalLabelSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // CollectDUTNoiseDataVNAB1
            // 
            this.CollectDUTNoiseDataVNAB1.ActiveItem = false;
            this.CollectDUTNoiseDataVNAB1.AutoSize = false;
            this.CollectDUTNoiseDataVNAB1.HasAssociatedTable = false;
            this.CollectDUTNoiseDataVNAB1.Name = "CollectDUTNoiseDataVNAB1";
            this.CollectDUTNoiseDataVNAB1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.CollectDUTNoiseDataVNAB1.ParamLabel = "Collect DUT Noise Data";
            this.CollectDUTNoiseDataVNAB1.RadioGroupName = null;
            this.CollectDUTNoiseDataVNAB1.RadioSelected = false;
            this.CollectDUTNoiseDataVNAB1.Rollover = false;
            this.CollectDUTNoiseDataVNAB1.ShowChecked = false;
            this.CollectDUTNoiseDataVNAB1.ShowHasSubMenu = false;
            this.CollectDUTNoiseDataVNAB1.ShowRadio = true;
            this.CollectDUTNoiseDataVNAB1.Size = new System.Drawing.Size(198, 58);
            this.CollectDUTNoiseDataVNAB1.SubMenuName = null;
            this.CollectDUTNoiseDataVNAB1.TableName = null;
            this.CollectDUTNoiseDataVNAB1.Text = "Collect DUT Noise Data";
            this.CollectDUTNoiseDataVNAB1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PerformNoiseCalibrationVNAB1
            // 
            this.PerformNoiseCalibrationVNAB1.ActiveItem = false;
            this.PerformNoiseCalibrationVNAB1.AutoSize = false;
            this.PerformNoiseCalibrationVNAB1.HasAssociatedTable = false;
            this.PerformNoiseCalibrationVNAB1.Name = "PerformNoiseCalibrationVNAB1";
            this.PerformNoiseCalibrationVNAB1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PerformNoiseCalibrationVNAB1.ParamLabel = "Perform Cal (VNA B1)";
            this.PerformNoiseCalibrationVNAB1.RadioGroupName = null;
            this.PerformNoiseCalibrationVNAB1.RadioSelected = false;
            this.PerformNoiseCalibrationVNAB1.Rollover = false;
            this.PerformNoiseCalibrationVNAB1.ShowChecked = false;
            this.PerformNoiseCalibrationVNAB1.ShowHasSubMenu = false;
            this.PerformNoiseCalibrationVNAB1.ShowRadio = true;
            this.PerformNoiseCalibrationVNAB1.Size = new System.Drawing.Size(198, 58);
            this.PerformNoiseCalibrationVNAB1.SubMenuName = null;
            this.PerformNoiseCalibrationVNAB1.TableName = null;
            this.PerformNoiseCalibrationVNAB1.Text = "Perform Cal (VNA B1)";
            this.PerformNoiseCalibrationVNAB1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PerformNoiseCalibrationVNAB1Separator
            // 
            this.PerformNoiseCalibrationVNAB1Separator.Name = "PerformNoiseCalibrationVNAB1Separator";
            this.PerformNoiseCalibrationVNAB1Separator.Size = new System.Drawing.Size(191, 6);
            // 
            // PerformNoiseCalibrationVNAB2
            // 
            this.PerformNoiseCalibrationVNAB2.ActiveItem = false;
            this.PerformNoiseCalibrationVNAB2.AutoSize = false;
            this.PerformNoiseCalibrationVNAB2.HasAssociatedTable = false;
            this.PerformNoiseCalibrationVNAB2.Name = "PerformNoiseCalibrationVNAB2";
            this.PerformNoiseCalibrationVNAB2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.PerformNoiseCalibrationVNAB2.ParamLabel = "Perform Cal (VNA B2)";
            this.PerformNoiseCalibrationVNAB2.RadioGroupName = null;
            this.PerformNoiseCalibrationVNAB2.RadioSelected = false;
            this.PerformNoiseCalibrationVNAB2.Rollover = false;
            this.PerformNoiseCalibrationVNAB2.ShowChecked = false;
            this.PerformNoiseCalibrationVNAB2.ShowHasSubMenu = false;
            this.PerformNoiseCalibrationVNAB2.ShowRadio = true;
            this.PerformNoiseCalibrationVNAB2.Size = new System.Drawing.Size(198, 58);
            this.PerformNoiseCalibrationVNAB2.SubMenuName = null;
            this.PerformNoiseCalibrationVNAB2.TableName = null;
            this.PerformNoiseCalibrationVNAB2.Text = "Perform Cal (VNA B2)";
            this.PerformNoiseCalibrationVNAB2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // PerformNoiseCalibrationVNAB2Separator
            // 
            this.PerformNoiseCalibrationVNAB2Separator.Name = "PerformNoiseCalibrationVNAB2Separator";
            this.PerformNoiseCalibrationVNAB2Separator.Size = new System.Drawing.Size(191, 6);
            // 
            // GetS3Pdata
            // 
            this.GetS3Pdata.ActiveItem = false;
            this.GetS3Pdata.AutoSize = false;
            this.GetS3Pdata.HasAssociatedTable = false;
            this.GetS3Pdata.Name = "GetS3Pdata";
            this.GetS3Pdata.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.GetS3Pdata.ParamLabel = "Get s3p Data File";
            this.GetS3Pdata.RadioGroupName = null;
            this.GetS3Pdata.RadioSelected = false;
            this.GetS3Pdata.Rollover = false;
            this.GetS3Pdata.ShowChecked = false;
            this.GetS3Pdata.ShowHasSubMenu = false;
            this.GetS3Pdata.ShowRadio = true;
            this.GetS3Pdata.Size = new System.Drawing.Size(198, 58);
            this.GetS3Pdata.SubMenuName = null;
            this.GetS3Pdata.TableName = null;
            this.GetS3Pdata.Text = "Get s3p Data File";
            this.GetS3Pdata.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // CollectDUTNoiseDataVNAB1Separator
            // 
            this.CollectDUTNoiseDataVNAB1Separator.Name = "CollectDUTNoiseDataVNAB1Separator";
            this.CollectDUTNoiseDataVNAB1Separator.Size = new System.Drawing.Size(191, 6);
            // 
            // CombinerMeasurementTO
            // 
            this.CombinerMeasurementTO.ActiveItem = false;
            this.CombinerMeasurementTO.AutoSize = false;
            this.CombinerMeasurementTO.HasAssociatedTable = false;
            this.CombinerMeasurementTO.Name = "CombinerMeasurementTO";
            this.CombinerMeasurementTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.CombinerMeasurementTO.ParamLabel = "Combiner Meas.";
            this.CombinerMeasurementTO.RadioGroupName = null;
            this.CombinerMeasurementTO.RadioSelected = false;
            this.CombinerMeasurementTO.Rollover = false;
            this.CombinerMeasurementTO.ShowChecked = false;
            this.CombinerMeasurementTO.ShowHasSubMenu = false;
            this.CombinerMeasurementTO.ShowRadio = true;
            this.CombinerMeasurementTO.Size = new System.Drawing.Size(198, 58);
            this.CombinerMeasurementTO.SubMenuName = null;
            this.CombinerMeasurementTO.TableName = null;
            this.CombinerMeasurementTO.Text = "Combiner Meas.";
            this.CombinerMeasurementTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.CombinerMeasurementTO.ToggleSel1 = "Single";
            this.CombinerMeasurementTO.ToggleSel2 = "Double";
            this.CombinerMeasurementTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.CombinerMeasurementTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.CombinerMeasurementTO.Click += new System.EventHandler(this.CombinerMeasurementTO_Click); 
            // 
            // CombinerMeasurementSeparator
            // 
            this.CombinerMeasurementSeparator.Name = "CombinerMeasurementSeparator";
            this.CombinerMeasurementSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // CollectSwappedNoiseData
            // 
            this.CollectSwappedNoiseData.ActiveItem = false;
            this.CollectSwappedNoiseData.AutoSize = false;
            this.CollectSwappedNoiseData.HasAssociatedTable = false;
            this.CollectSwappedNoiseData.Name = "CollectSwappedNoiseData";
            this.CollectSwappedNoiseData.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.CollectSwappedNoiseData.ParamLabel = "Collect Swapped Noise Data";
            this.CollectSwappedNoiseData.RadioGroupName = null;
            this.CollectSwappedNoiseData.RadioSelected = false;
            this.CollectSwappedNoiseData.Rollover = false;
            this.CollectSwappedNoiseData.ShowChecked = false;
            this.CollectSwappedNoiseData.ShowHasSubMenu = false;
            this.CollectSwappedNoiseData.ShowRadio = true;
            this.CollectSwappedNoiseData.Size = new System.Drawing.Size(198, 58);
            this.CollectSwappedNoiseData.SubMenuName = null;
            this.CollectSwappedNoiseData.TableName = null;
            this.CollectSwappedNoiseData.Text = "Collect Swapped Noise Data";
            this.CollectSwappedNoiseData.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // GetS3PdataSeparator
            // 
            this.GetS3PdataSeparator.Name = "GetS3PdataSeparator";
            this.GetS3PdataSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // CollectDUTNoiseDataVNAB2
            // 
            this.CollectDUTNoiseDataVNAB2.ActiveItem = false;
            this.CollectDUTNoiseDataVNAB2.AutoSize = false;
            this.CollectDUTNoiseDataVNAB2.HasAssociatedTable = false;
            this.CollectDUTNoiseDataVNAB2.Name = "CollectDUTNoiseDataVNAB2";
            this.CollectDUTNoiseDataVNAB2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.CollectDUTNoiseDataVNAB2.ParamLabel = "Collect DUT Noise Data";
            this.CollectDUTNoiseDataVNAB2.RadioGroupName = null;
            this.CollectDUTNoiseDataVNAB2.RadioSelected = false;
            this.CollectDUTNoiseDataVNAB2.Rollover = false;
            this.CollectDUTNoiseDataVNAB2.ShowChecked = false;
            this.CollectDUTNoiseDataVNAB2.ShowHasSubMenu = false;
            this.CollectDUTNoiseDataVNAB2.ShowRadio = true;
            this.CollectDUTNoiseDataVNAB2.Size = new System.Drawing.Size(198, 58);
            this.CollectDUTNoiseDataVNAB2.SubMenuName = null;
            this.CollectDUTNoiseDataVNAB2.TableName = null;
            this.CollectDUTNoiseDataVNAB2.Text = "Collect DUT Noise Data";
            this.CollectDUTNoiseDataVNAB2.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // CollectDUTNoiseDataVNAB2Separator
            // 
            this.CollectDUTNoiseDataVNAB2Separator.Name = "CollectDUTNoiseDataVNAB2Separator";
            this.CollectDUTNoiseDataVNAB2Separator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseFigureNoiseCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "NoiseFigureNoiseCalMenu";
            this.Size = new System.Drawing.Size(212, 634);
            this.Title = "NF Noise Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
