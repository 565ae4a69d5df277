/*
 * Tells the user how to connect a termination for a noise calibration and asks them to start or
 * cancel it. The caller configures it with SetTitle, shows it, and reads DialogResult: OK means
 * start, Cancel means close. SetTitle picks the picture and note for the chosen receiver channel.
 */
using System;
using System.Windows.Forms;

using static AC_MiddleTierPublic.MTEnum;


namespace SolriFen.TablesDialogsComponents.Dialogs {
  public class NoiseCalDlg : BaseDialogControl {
    private Button startNoiseCalButton;
    private PictureBox noiseCalPictureBox;
    private Button closeButton;
    private Label noiseCalLabel3;
    private Label noiseCalLabel2;
    private Label noiseCalLabel1;
    private System.ComponentModel.IContainer components = null;

    public NoiseCalDlg() {
      InitializeComponent();
    }

    public void SetTitle(String titleString, DiffNoiseFigureRcvrChannelEnum rcvrChan, bool isOption48Present) {
      // Resetting to the b2 picture and note first means a dialog reused for channel B does not
      // keep the channel A text.
      noiseCalPictureBox.Image = SolriFen.Properties.Resources.NoiseFigure_NoiseCal;
      noiseCalLabel3.Text = "Note: For NF calibrations and measurements below 2.5GHz, use rear panel b2 input." + Environment.NewLine +
        "For 3739 modes use the port 2 module in two port systems and the port 4 module in four port systems.";

      String newText = titleString;

      // The B1/B2 suffix is added only with the option. For example, "Noise Cal" with channel A
      // and the option gives "Noise Cal (VNA B1)"; a null title with the option becomes just "
      // (VNA B1)".
      if(isOption48Present) {
        if(rcvrChan == DiffNoiseFigureRcvrChannelEnum.A)
          newText += " (VNA B1)";
        else
          newText += " (VNA B2)";
      }

      if(rcvrChan == DiffNoiseFigureRcvrChannelEnum.A)  {
        noiseCalPictureBox.Image = SolriFen.Properties.Resources.NoiseFigure_NoiseCalVNAB1;
        noiseCalLabel3.Text = "Note: For NF calibrations and measurements below 2.5GHz, use rear panel b1 input." + Environment.NewLine +
        "For 3739 modes use the port 1 module in two port systems and the port 2 module in four port systems.";
      }

      // Without the option, a null title leaves the designer title unchanged.
      if(null != newText)
        Text = newText;
    }

    private void closeButton_Click(object sender, EventArgs e) {
      this.DialogResult = DialogResult.Cancel;
      Close();
    }

    private void startNoiseCalButton_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.OK;
      Close();
    }



    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      startNoiseCalButton = new System.Windows.Forms.Button();
      closeButton = new System.Windows.Forms.Button();
      noiseCalPictureBox = new System.Windows.Forms.PictureBox();
      noiseCalLabel1 = new System.Windows.Forms.Label();
      noiseCalLabel2 = new System.Windows.Forms.Label();
      noiseCalLabel3 = new System.Windows.Forms.Label();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.noiseCalPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.noiseCalLabel3);
      this.scrollablePanel.Controls.Add(this.noiseCalLabel2);
      this.scrollablePanel.Controls.Add(this.noiseCalLabel1);
      this.scrollablePanel.Controls.Add(this.noiseCalPictureBox);
      this.scrollablePanel.Controls.Add(this.closeButton);
      this.scrollablePanel.Controls.Add(this.startNoiseCalButton);
      this.scrollablePanel.Size = new System.Drawing.Size(531, 505);
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(531, 505);
      this.toolStripContainer.Size = new System.Drawing.Size(531, 505);
      // 
      // startNoiseCalButton
      // 
      this.startNoiseCalButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.startNoiseCalButton.Location = new System.Drawing.Point(100, 439);
      this.startNoiseCalButton.Name = "startNoiseCalButton";
      this.startNoiseCalButton.Size = new System.Drawing.Size(144, 39);
      this.startNoiseCalButton.TabIndex = 0;
      this.startNoiseCalButton.Text = "Start Noise Cal";
      this.startNoiseCalButton.UseVisualStyleBackColor = true;
      this.startNoiseCalButton.Click += new System.EventHandler(this.startNoiseCalButton_Click);
      // 
      // closeButton
      // 
      this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.closeButton.Location = new System.Drawing.Point(290, 439);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new System.Drawing.Size(144, 39);
      this.closeButton.TabIndex = 1;
      this.closeButton.Text = "Close";
      this.closeButton.UseVisualStyleBackColor = true;
      this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
      // 
      // noiseCalPictureBox
      // 
      this.noiseCalPictureBox.Image = global::SolriFen.Properties.Resources.NoiseFigure_NoiseCal;
      this.noiseCalPictureBox.Location = new System.Drawing.Point(22, 28);
      this.noiseCalPictureBox.Name = "noiseCalPictureBox";
      this.noiseCalPictureBox.Size = new System.Drawing.Size(484, 281);
      this.noiseCalPictureBox.TabIndex = 2;
      this.noiseCalPictureBox.TabStop = false;
      // 
      // noiseCalLabel1
      // 
      this.noiseCalLabel1.AutoSize = true;
      this.noiseCalLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
      this.noiseCalLabel1.Location = new System.Drawing.Point(22, 329);
      this.noiseCalLabel1.Name = "noiseCalLabel1";
      this.noiseCalLabel1.Size = new System.Drawing.Size(395, 16);
      this.noiseCalLabel1.TabIndex = 3;
      this.noiseCalLabel1.Text = "1. Connect termination to the composite receiver as shown above.";
      // 
      // noiseCalLabel2
      // 
      this.noiseCalLabel2.AutoSize = true;
      this.noiseCalLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
      this.noiseCalLabel2.Location = new System.Drawing.Point(22, 365);
      this.noiseCalLabel2.Name = "noiseCalLabel2";
      this.noiseCalLabel2.Size = new System.Drawing.Size(239, 16);
      this.noiseCalLabel2.TabIndex = 4;
      this.noiseCalLabel2.Text = "2. Press \"Start Noise Cal\" button below.";
      // 
      // noiseCalLabel3
      // 
      this.noiseCalLabel3.AutoSize = true;
      this.noiseCalLabel3.Location = new System.Drawing.Point(22, 401);
      this.noiseCalLabel3.Name = "noiseCalLabel3";
      this.noiseCalLabel3.Size = new System.Drawing.Size(482, 26);
      this.noiseCalLabel3.TabIndex = 5;
      this.noiseCalLabel3.Text = "Note: For NF calibrations and measurements below 2.5GHz, use rear panel b2 input." +
      "\r\nFor 3739 modes use the port 2 module in two port systems and the port 4 module i" +
      "n four port systems.";
      // 
      // NoiseCalDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(531, 505);
      this.Name = "NoiseCalDlg";
      this.Text = "Noise Calibration";
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.noiseCalPictureBox)).EndInit();
      this.ResumeLayout(false);

    }
  }
} // namespace SolriFen.TablesDialogsComponents.Dialogs
