namespace SolriFen.TablesDialogsComponents.DialogItems
{
  public partial class BandSetup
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
        this.modBBBandPanel = new System.Windows.Forms.Panel();
        this.modBBDelayValPEBand = new System.Windows.Forms.NumericUpDown();
        this.modBBDelayValLOBand = new System.Windows.Forms.Label();
        this.modBBSrcPanelBand = new System.Windows.Forms.Panel();
        this.modBBRFBand = new System.Windows.Forms.RadioButton();
        this.modBBIFBand = new System.Windows.Forms.RadioButton();
        this.modBBSrcLevelingLOBand = new System.Windows.Forms.Label();
        this.modBBEnabledDelayBand = new System.Windows.Forms.CheckBox();
        this.modBBEnabledSrcBand = new System.Windows.Forms.CheckBox();
        this.modBBEnabledRcvrBand = new System.Windows.Forms.CheckBox();
        this.modBBEnabledBand = new System.Windows.Forms.CheckBox();
        this.modBBSetupBand.SuspendLayout();
        this.modBBBandPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modBBDelayValPEBand)).BeginInit();
        this.modBBSrcPanelBand.SuspendLayout();
        this.SuspendLayout();
        // 
        // modBBSetupBand
        // 
        this.modBBSetupBand.Controls.Add(this.modBBBandPanel);
        this.modBBSetupBand.Controls.Add(this.modBBEnabledBand);
        this.modBBSetupBand.Dock = System.Windows.Forms.DockStyle.Fill;
        this.modBBSetupBand.Location = new System.Drawing.Point(0, 0);
        this.modBBSetupBand.Name = "modBBSetupBand";
        this.modBBSetupBand.Size = new System.Drawing.Size(279, 94);
        this.modBBSetupBand.TabIndex = 4;
        this.modBBSetupBand.TabStop = false;
        this.modBBSetupBand.Text = "                          ";
        // 
        // modBBBandPanel
        // 
        this.modBBBandPanel.Controls.Add(this.modBBDelayValPEBand);
        this.modBBBandPanel.Controls.Add(this.modBBDelayValLOBand);
        this.modBBBandPanel.Controls.Add(this.modBBSrcPanelBand);
        this.modBBBandPanel.Controls.Add(this.modBBEnabledDelayBand);
        this.modBBBandPanel.Controls.Add(this.modBBEnabledSrcBand);
        this.modBBBandPanel.Controls.Add(this.modBBEnabledRcvrBand);
        this.modBBBandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.modBBBandPanel.Enabled = false;
        this.modBBBandPanel.Location = new System.Drawing.Point(3, 16);
        this.modBBBandPanel.Name = "modBBBandPanel";
        this.modBBBandPanel.Size = new System.Drawing.Size(273, 75);
        this.modBBBandPanel.TabIndex = 22;
        // 
        // modBBDelayValPEBand
        // 
        this.modBBDelayValPEBand.DecimalPlaces = 4;
        this.modBBDelayValPEBand.Location = new System.Drawing.Point(193, 27);
        this.modBBDelayValPEBand.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this.modBBDelayValPEBand.Name = "modBBDelayValPEBand";
        this.modBBDelayValPEBand.Size = new System.Drawing.Size(76, 20);
        this.modBBDelayValPEBand.TabIndex = 30;
        // 
        // modBBDelayValLOBand
        // 
        this.modBBDelayValLOBand.AutoSize = true;
        this.modBBDelayValLOBand.Location = new System.Drawing.Point(135, 30);
        this.modBBDelayValLOBand.Name = "modBBDelayValLOBand";
        this.modBBDelayValLOBand.Size = new System.Drawing.Size(62, 13);
        this.modBBDelayValLOBand.TabIndex = 31;
        this.modBBDelayValLOBand.Text = "Delay (ms) :";
        // 
        // modBBSrcPanelBand
        // 
        this.modBBSrcPanelBand.Controls.Add(this.modBBRFBand);
        this.modBBSrcPanelBand.Controls.Add(this.modBBIFBand);
        this.modBBSrcPanelBand.Controls.Add(this.modBBSrcLevelingLOBand);
        this.modBBSrcPanelBand.Location = new System.Drawing.Point(3, 49);
        this.modBBSrcPanelBand.Name = "modBBSrcPanelBand";
        this.modBBSrcPanelBand.Size = new System.Drawing.Size(231, 19);
        this.modBBSrcPanelBand.TabIndex = 29;
        // 
        // modBBRFBand
        // 
        this.modBBRFBand.AutoSize = true;
        this.modBBRFBand.Location = new System.Drawing.Point(157, 1);
        this.modBBRFBand.Name = "modBBRFBand";
        this.modBBRFBand.Size = new System.Drawing.Size(39, 17);
        this.modBBRFBand.TabIndex = 2;
        this.modBBRFBand.TabStop = true;
        this.modBBRFBand.Text = "RF";
        this.modBBRFBand.UseVisualStyleBackColor = true;
        // 
        // modBBIFBand
        // 
        this.modBBIFBand.AutoSize = true;
        this.modBBIFBand.Location = new System.Drawing.Point(93, 1);
        this.modBBIFBand.Name = "modBBIFBand";
        this.modBBIFBand.Size = new System.Drawing.Size(34, 17);
        this.modBBIFBand.TabIndex = 1;
        this.modBBIFBand.TabStop = true;
        this.modBBIFBand.Text = "IF";
        this.modBBIFBand.UseVisualStyleBackColor = true;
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
        // modBBEnabledDelayBand
        // 
        this.modBBEnabledDelayBand.AutoSize = true;
        this.modBBEnabledDelayBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.modBBEnabledDelayBand.Location = new System.Drawing.Point(5, 30);
        this.modBBEnabledDelayBand.Name = "modBBEnabledDelayBand";
        this.modBBEnabledDelayBand.Size = new System.Drawing.Size(120, 17);
        this.modBBEnabledDelayBand.TabIndex = 27;
        this.modBBEnabledDelayBand.Text = "Enabled Start Delay";
        this.modBBEnabledDelayBand.UseVisualStyleBackColor = true;


        // 
        // modBBEnabledSrcBand
        // 
        this.modBBEnabledSrcBand.AutoSize = true;
        this.modBBEnabledSrcBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.modBBEnabledSrcBand.Location = new System.Drawing.Point(138, 7);
        this.modBBEnabledSrcBand.Name = "modBBEnabledSrcBand";
        this.modBBEnabledSrcBand.Size = new System.Drawing.Size(102, 17);
        this.modBBEnabledSrcBand.TabIndex = 26;
        this.modBBEnabledSrcBand.Text = "Enabled Source";
        this.modBBEnabledSrcBand.UseVisualStyleBackColor = true;
        // 
        // modBBEnabledRcvrBand
        // 
        this.modBBEnabledRcvrBand.AutoSize = true;
        this.modBBEnabledRcvrBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.modBBEnabledRcvrBand.Location = new System.Drawing.Point(5, 7);
        this.modBBEnabledRcvrBand.Name = "modBBEnabledRcvrBand";
        this.modBBEnabledRcvrBand.Size = new System.Drawing.Size(111, 17);
        this.modBBEnabledRcvrBand.TabIndex = 25;
        this.modBBEnabledRcvrBand.Text = "Enabled Receiver";
        this.modBBEnabledRcvrBand.UseVisualStyleBackColor = true;
        // 
        // modBBEnabledBand
        // 
        this.modBBEnabledBand.AutoSize = true;
        this.modBBEnabledBand.Location = new System.Drawing.Point(8, 0);
        this.modBBEnabledBand.Name = "modBBEnabledBand";
        this.modBBEnabledBand.Size = new System.Drawing.Size(92, 17);
        this.modBBEnabledBand.TabIndex = 16;
        this.modBBEnabledBand.Text = "Band X Setup";
        this.modBBEnabledBand.UseVisualStyleBackColor = true;
        this.modBBEnabledBand.CheckedChanged += new System.EventHandler(this.modBBEnabledBand_CheckedChanged);
        // 
        // BandSetup
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.modBBSetupBand);
        this.Name = "BandSetup";
        this.Size = new System.Drawing.Size(279, 94);
        this.modBBSetupBand.ResumeLayout(false);
        this.modBBSetupBand.PerformLayout();
        this.modBBBandPanel.ResumeLayout(false);
        this.modBBBandPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modBBDelayValPEBand)).EndInit();
        this.modBBSrcPanelBand.ResumeLayout(false);
        this.modBBSrcPanelBand.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion

    protected System.Windows.Forms.GroupBox modBBSetupBand;
    private System.Windows.Forms.Panel modBBBandPanel;
    private System.Windows.Forms.NumericUpDown modBBDelayValPEBand;
    private System.Windows.Forms.Label modBBDelayValLOBand;
    protected System.Windows.Forms.Panel modBBSrcPanelBand;
    private System.Windows.Forms.RadioButton modBBRFBand;
    private System.Windows.Forms.RadioButton modBBIFBand;
    private System.Windows.Forms.Label modBBSrcLevelingLOBand;
    private System.Windows.Forms.CheckBox modBBEnabledDelayBand;
    private System.Windows.Forms.CheckBox modBBEnabledSrcBand;
    private System.Windows.Forms.CheckBox modBBEnabledRcvrBand;
    protected System.Windows.Forms.CheckBox modBBEnabledBand;
  }
}
