namespace SolriFen.TablesDialogsComponents.DialogItems
{
    partial class VDIBandSetup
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
            this.modBBSetupBand = new System.Windows.Forms.GroupBox();
            this.vdiBandPanel = new System.Windows.Forms.Panel();
            this.VdiVCOOverangePE = new System.Windows.Forms.NumericUpDown();
            this.VdiVCOOverangeLO = new System.Windows.Forms.Label();
            this.vdiEnabledCommonOffset = new System.Windows.Forms.CheckBox();
            this.vdiDelayValPEBand = new System.Windows.Forms.NumericUpDown();
            this.modBBDelayValLOBand = new System.Windows.Forms.Label();
            this.modBBSrcPanelBand = new System.Windows.Forms.Panel();
            this.vdiRFBand = new System.Windows.Forms.RadioButton();
            this.vdiIFBand = new System.Windows.Forms.RadioButton();
            this.modBBSrcLevelingLOBand = new System.Windows.Forms.Label();
            this.vdiEnabledDelayBand = new System.Windows.Forms.CheckBox();
            this.vdiEnabledSrcBand = new System.Windows.Forms.CheckBox();
            this.vdiEnabledRcvrBand = new System.Windows.Forms.CheckBox();
            this.vdiEnabledBand = new System.Windows.Forms.CheckBox();
            this.modBBSetupBand.SuspendLayout();
            this.vdiBandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VdiVCOOverangePE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vdiDelayValPEBand)).BeginInit();
            this.modBBSrcPanelBand.SuspendLayout();
            this.SuspendLayout();
            // 
            // modBBSetupBand
            // 
            this.modBBSetupBand.Controls.Add(this.vdiBandPanel);
            this.modBBSetupBand.Controls.Add(this.vdiEnabledBand);
            this.modBBSetupBand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modBBSetupBand.Location = new System.Drawing.Point(0, 0);
            this.modBBSetupBand.Name = "modBBSetupBand";
            this.modBBSetupBand.Size = new System.Drawing.Size(279, 133);
            this.modBBSetupBand.TabIndex = 4;
            this.modBBSetupBand.TabStop = false;
            this.modBBSetupBand.Text = "                          ";
            // 
            // vdiBandPanel
            // 
            this.vdiBandPanel.Controls.Add(this.VdiVCOOverangePE);
            this.vdiBandPanel.Controls.Add(this.VdiVCOOverangeLO);
            this.vdiBandPanel.Controls.Add(this.vdiEnabledCommonOffset);
            this.vdiBandPanel.Controls.Add(this.vdiDelayValPEBand);
            this.vdiBandPanel.Controls.Add(this.modBBDelayValLOBand);
            this.vdiBandPanel.Controls.Add(this.modBBSrcPanelBand);
            this.vdiBandPanel.Controls.Add(this.vdiEnabledDelayBand);
            this.vdiBandPanel.Controls.Add(this.vdiEnabledSrcBand);
            this.vdiBandPanel.Controls.Add(this.vdiEnabledRcvrBand);
            this.vdiBandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vdiBandPanel.Enabled = false;
            this.vdiBandPanel.Location = new System.Drawing.Point(3, 16);
            this.vdiBandPanel.Name = "vdiBandPanel";
            this.vdiBandPanel.Size = new System.Drawing.Size(273, 114);
            this.vdiBandPanel.TabIndex = 22;
            // 
            // VdiVCOOverangePE
            // 
            this.VdiVCOOverangePE.DecimalPlaces = 4;
            this.VdiVCOOverangePE.Location = new System.Drawing.Point(138, 66);
            this.VdiVCOOverangePE.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.VdiVCOOverangePE.Name = "VdiVCOOverangePE";
            this.VdiVCOOverangePE.Size = new System.Drawing.Size(128, 20);
            this.VdiVCOOverangePE.TabIndex = 33;
            this.VdiVCOOverangePE.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // VdiVCOOverangeLO
            // 
            this.VdiVCOOverangeLO.AutoSize = true;
            this.VdiVCOOverangeLO.Location = new System.Drawing.Point(135, 50);
            this.VdiVCOOverangeLO.Name = "VdiVCOOverangeLO";
            this.VdiVCOOverangeLO.Size = new System.Drawing.Size(122, 13);
            this.VdiVCOOverangeLO.TabIndex = 34;
            this.VdiVCOOverangeLO.Text = "VCO Over-range (MHz) :";
            // 
            // vdiEnabledCommonOffset
            // 
            this.vdiEnabledCommonOffset.AutoSize = true;
            this.vdiEnabledCommonOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vdiEnabledCommonOffset.Location = new System.Drawing.Point(138, 30);
            this.vdiEnabledCommonOffset.Name = "vdiEnabledCommonOffset";
            this.vdiEnabledCommonOffset.Size = new System.Drawing.Size(128, 17);
            this.vdiEnabledCommonOffset.TabIndex = 32;
            this.vdiEnabledCommonOffset.Text = "Common Offset Mode";
            this.vdiEnabledCommonOffset.UseVisualStyleBackColor = true;
            // 
            // vdiDelayValPEBand
            // 
            this.vdiDelayValPEBand.DecimalPlaces = 4;
            this.vdiDelayValPEBand.Location = new System.Drawing.Point(6, 66);
            this.vdiDelayValPEBand.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.vdiDelayValPEBand.Name = "vdiDelayValPEBand";
            this.vdiDelayValPEBand.Size = new System.Drawing.Size(76, 20);
            this.vdiDelayValPEBand.TabIndex = 30;
            // 
            // modBBDelayValLOBand
            // 
            this.modBBDelayValLOBand.AutoSize = true;
            this.modBBDelayValLOBand.Location = new System.Drawing.Point(3, 50);
            this.modBBDelayValLOBand.Name = "modBBDelayValLOBand";
            this.modBBDelayValLOBand.Size = new System.Drawing.Size(62, 13);
            this.modBBDelayValLOBand.TabIndex = 31;
            this.modBBDelayValLOBand.Text = "Delay (ms) :";
            // 
            // modBBSrcPanelBand
            // 
            this.modBBSrcPanelBand.Controls.Add(this.vdiRFBand);
            this.modBBSrcPanelBand.Controls.Add(this.vdiIFBand);
            this.modBBSrcPanelBand.Controls.Add(this.modBBSrcLevelingLOBand);
            this.modBBSrcPanelBand.Location = new System.Drawing.Point(1, 92);
            this.modBBSrcPanelBand.Name = "modBBSrcPanelBand";
            this.modBBSrcPanelBand.Size = new System.Drawing.Size(265, 19);
            this.modBBSrcPanelBand.TabIndex = 29;
            // 
            // vdiRFBand
            // 
            this.vdiRFBand.AutoSize = true;
            this.vdiRFBand.Location = new System.Drawing.Point(195, 1);
            this.vdiRFBand.Name = "vdiRFBand";
            this.vdiRFBand.Size = new System.Drawing.Size(39, 17);
            this.vdiRFBand.TabIndex = 2;
            this.vdiRFBand.TabStop = true;
            this.vdiRFBand.Text = "RF";
            this.vdiRFBand.UseVisualStyleBackColor = true;
            // 
            // vdiIFBand
            // 
            this.vdiIFBand.AutoSize = true;
            this.vdiIFBand.Location = new System.Drawing.Point(138, 1);
            this.vdiIFBand.Name = "vdiIFBand";
            this.vdiIFBand.Size = new System.Drawing.Size(34, 17);
            this.vdiIFBand.TabIndex = 1;
            this.vdiIFBand.TabStop = true;
            this.vdiIFBand.Text = "IF";
            this.vdiIFBand.UseVisualStyleBackColor = true;
            // 
            // modBBSrcLevelingLOBand
            // 
            this.modBBSrcLevelingLOBand.AutoSize = true;
            this.modBBSrcLevelingLOBand.Location = new System.Drawing.Point(3, 2);
            this.modBBSrcLevelingLOBand.Name = "modBBSrcLevelingLOBand";
            this.modBBSrcLevelingLOBand.Size = new System.Drawing.Size(87, 13);
            this.modBBSrcLevelingLOBand.TabIndex = 0;
            this.modBBSrcLevelingLOBand.Text = "Source Leveling:";
            // 
            // vdiEnabledDelayBand
            // 
            this.vdiEnabledDelayBand.AutoSize = true;
            this.vdiEnabledDelayBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vdiEnabledDelayBand.Location = new System.Drawing.Point(5, 30);
            this.vdiEnabledDelayBand.Name = "vdiEnabledDelayBand";
            this.vdiEnabledDelayBand.Size = new System.Drawing.Size(120, 17);
            this.vdiEnabledDelayBand.TabIndex = 27;
            this.vdiEnabledDelayBand.Text = "Enabled Start Delay";
            this.vdiEnabledDelayBand.UseVisualStyleBackColor = true;
            // 
            // vdiEnabledSrcBand
            // 
            this.vdiEnabledSrcBand.AutoSize = true;
            this.vdiEnabledSrcBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vdiEnabledSrcBand.Location = new System.Drawing.Point(138, 7);
            this.vdiEnabledSrcBand.Name = "vdiEnabledSrcBand";
            this.vdiEnabledSrcBand.Size = new System.Drawing.Size(102, 17);
            this.vdiEnabledSrcBand.TabIndex = 26;
            this.vdiEnabledSrcBand.Text = "Enabled Source";
            this.vdiEnabledSrcBand.UseVisualStyleBackColor = true;
            // 
            // vdiEnabledRcvrBand
            // 
            this.vdiEnabledRcvrBand.AutoSize = true;
            this.vdiEnabledRcvrBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vdiEnabledRcvrBand.Location = new System.Drawing.Point(5, 7);
            this.vdiEnabledRcvrBand.Name = "vdiEnabledRcvrBand";
            this.vdiEnabledRcvrBand.Size = new System.Drawing.Size(111, 17);
            this.vdiEnabledRcvrBand.TabIndex = 25;
            this.vdiEnabledRcvrBand.Text = "Enabled Receiver";
            this.vdiEnabledRcvrBand.UseVisualStyleBackColor = true;
            // 
            // vdiEnabledBand
            // 
            this.vdiEnabledBand.AutoSize = true;
            this.vdiEnabledBand.Location = new System.Drawing.Point(8, 0);
            this.vdiEnabledBand.Name = "vdiEnabledBand";
            this.vdiEnabledBand.Size = new System.Drawing.Size(92, 17);
            this.vdiEnabledBand.TabIndex = 16;
            this.vdiEnabledBand.Text = "Band X Setup";
            this.vdiEnabledBand.UseVisualStyleBackColor = true;
            this.vdiEnabledBand.CheckedChanged += new System.EventHandler(this.modBBEnabledBand_CheckedChanged);
            // 
            // VDIBandSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.modBBSetupBand);
            this.Name = "VDIBandSetup";
            this.Size = new System.Drawing.Size(279, 133);
            this.modBBSetupBand.ResumeLayout(false);
            this.modBBSetupBand.PerformLayout();
            this.vdiBandPanel.ResumeLayout(false);
            this.vdiBandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VdiVCOOverangePE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vdiDelayValPEBand)).EndInit();
            this.modBBSrcPanelBand.ResumeLayout(false);
            this.modBBSrcPanelBand.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox modBBSetupBand;
        private System.Windows.Forms.Panel vdiBandPanel;
        private System.Windows.Forms.NumericUpDown vdiDelayValPEBand;
        private System.Windows.Forms.Label modBBDelayValLOBand;
        protected System.Windows.Forms.Panel modBBSrcPanelBand;
        private System.Windows.Forms.RadioButton vdiRFBand;
        private System.Windows.Forms.RadioButton vdiIFBand;
        private System.Windows.Forms.Label modBBSrcLevelingLOBand;
        private System.Windows.Forms.CheckBox vdiEnabledDelayBand;
        private System.Windows.Forms.CheckBox vdiEnabledSrcBand;
        private System.Windows.Forms.CheckBox vdiEnabledRcvrBand;
        protected System.Windows.Forms.CheckBox vdiEnabledBand;
        private System.Windows.Forms.NumericUpDown VdiVCOOverangePE;
        private System.Windows.Forms.Label VdiVCOOverangeLO;
        private System.Windows.Forms.CheckBox vdiEnabledCommonOffset;
    }
}
