/*
 * Before entering noise figure measurements, warns that the instrument resets to defaults and
 * offers to save the setup first. Continue records the active channel number and returns OK.
 * Cancel returns Cancel. Save opens the save-setup dialog through a TableDialogController. After
 * closing, the caller reads DialogResult and GetActiveChannelNum.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs {
  public class NoiseFigureMeasChanSelDlg : BaseDialogControl {
    private Button cancelButton;
    private Button activeChannelButton;
    private Label noteLabel1;
    private Label noteLabel;
    private Label selectionLabe1;
    private Label selectionLabel;
    private Label selectionLabel3;

    ChannelEnum channelNum;
    private TableDialogController tableDialogControl;
    private Label setupSaveLabel1;
    private Label setupSaveLabel2;
    private Button saveButton;
    private Label noteLabel2;
    private System.ComponentModel.IContainer components = null;
    

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent(){
      this.activeChannelButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.noteLabel = new System.Windows.Forms.Label();
      this.noteLabel1 = new System.Windows.Forms.Label();
      this.selectionLabel = new System.Windows.Forms.Label();
      this.selectionLabe1 = new System.Windows.Forms.Label();
      this.selectionLabel3 = new System.Windows.Forms.Label();
      this.setupSaveLabel1 = new System.Windows.Forms.Label();
      this.setupSaveLabel2 = new System.Windows.Forms.Label();
      this.saveButton = new System.Windows.Forms.Button();
      this.noteLabel2 = new System.Windows.Forms.Label();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.Controls.Add(this.noteLabel2);
      this.scrollablePanel.Controls.Add(this.saveButton);
      this.scrollablePanel.Controls.Add(this.setupSaveLabel2);
      this.scrollablePanel.Controls.Add(this.setupSaveLabel1);
      this.scrollablePanel.Controls.Add(this.selectionLabel3);
      this.scrollablePanel.Controls.Add(this.selectionLabe1);
      this.scrollablePanel.Controls.Add(this.selectionLabel);
      this.scrollablePanel.Controls.Add(this.noteLabel1);
      this.scrollablePanel.Controls.Add(this.noteLabel);
      this.scrollablePanel.Controls.Add(this.cancelButton);
      this.scrollablePanel.Controls.Add(this.activeChannelButton);
      this.scrollablePanel.Size = new System.Drawing.Size(517, 382);
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(517, 382);
      this.toolStripContainer.Size = new System.Drawing.Size(517, 382);
      // 
      // activeChannelButton
      // 
      this.activeChannelButton.AccessibleName = "ActiveChannel";
      this.activeChannelButton.Location = new System.Drawing.Point(105, 325);
      this.activeChannelButton.Name = "activeChannelButton";
      this.activeChannelButton.Size = new System.Drawing.Size(108, 36);
      this.activeChannelButton.TabIndex = 0;
      this.activeChannelButton.Text = "Continue";
      this.activeChannelButton.UseVisualStyleBackColor = true;
      this.activeChannelButton.Click += new System.EventHandler(this.activeChannelButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.AccessibleName = "Cabcek";
      this.cancelButton.Location = new System.Drawing.Point(302, 325);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(113, 36);
      this.cancelButton.TabIndex = 2;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // noteLabel
      // 
      this.noteLabel.AutoSize = true;
      this.noteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.noteLabel.Location = new System.Drawing.Point(32, 98);
      this.noteLabel.Name = "noteLabel";
      this.noteLabel.Size = new System.Drawing.Size(181, 13);
      this.noteLabel.TabIndex = 3;
      this.noteLabel.Text = "Please note before proceeding";
      // 
      // noteLabel1
      // 
      this.noteLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.noteLabel1.Location = new System.Drawing.Point(32, 123);
      this.noteLabel1.Name = "noteLabel1";
      this.noteLabel1.Size = new System.Drawing.Size(457, 20);
      this.noteLabel1.TabIndex = 4;
      this.noteLabel1.Text = "1. Required - Non-compressed DUT s-parameters (.s2p file) are available.";
      // 
      // selectionLabel
      // 
      this.selectionLabel.AutoSize = true;
      this.selectionLabel.Location = new System.Drawing.Point(35, 226);
      this.selectionLabel.Name = "selectionLabel";
      this.selectionLabel.Size = new System.Drawing.Size(169, 13);
      this.selectionLabel.TabIndex = 6;
      this.selectionLabel.Text = "Please select one of these options";
      // 
      // selectionLabe1
      // 
      this.selectionLabe1.Location = new System.Drawing.Point(32, 251);
      this.selectionLabe1.Name = "selectionLabe1";
      this.selectionLabe1.Size = new System.Drawing.Size(445, 22);
      this.selectionLabe1.TabIndex = 7;
      this.selectionLabe1.Text = "1. Press \"Continue\" to make Noise Figure measurements in the current channel.";
      // 
      // selectionLabel3
      // 
      this.selectionLabel3.AutoSize = true;
      this.selectionLabel3.Location = new System.Drawing.Point(35, 287);
      this.selectionLabel3.Name = "selectionLabel3";
      this.selectionLabel3.Size = new System.Drawing.Size(220, 13);
      this.selectionLabel3.TabIndex = 9;
      this.selectionLabel3.Text = "2. Press \"Cancel\" to return to previous mode.";
      // 
      // setupSaveLabel1
      // 
      this.setupSaveLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.setupSaveLabel1.Location = new System.Drawing.Point(32, 21);
      this.setupSaveLabel1.Name = "setupSaveLabel1";
      this.setupSaveLabel1.Size = new System.Drawing.Size(471, 28);
      this.setupSaveLabel1.TabIndex = 10;
      this.setupSaveLabel1.Text = "When changing applications, the instrument will reset to default settings. ";
      // 
      // setupSaveLabel2
      // 
      this.setupSaveLabel2.AutoSize = true;
      this.setupSaveLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.setupSaveLabel2.Location = new System.Drawing.Point(35, 53);
      this.setupSaveLabel2.Name = "setupSaveLabel2";
      this.setupSaveLabel2.Size = new System.Drawing.Size(294, 13);
      this.setupSaveLabel2.TabIndex = 11;
      this.setupSaveLabel2.Text = "Do you want to save the current instrument setup?";
      // 
      // saveButton
      // 
      this.saveButton.Location = new System.Drawing.Point(361, 41);
      this.saveButton.Name = "saveButton";
      this.saveButton.Size = new System.Drawing.Size(116, 36);
      this.saveButton.TabIndex = 12;
      this.saveButton.Text = "Save";
      this.saveButton.UseVisualStyleBackColor = true;
      this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
      // 
      // noteLabel2
      // 
      this.noteLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.noteLabel2.Location = new System.Drawing.Point(32, 157);
      this.noteLabel2.Name = "noteLabel2";
      this.noteLabel2.Size = new System.Drawing.Size(457, 45);
      this.noteLabel2.TabIndex = 13;
      this.noteLabel2.Text = "2. Optional  - receiver calibration is available  (it is possible to perform a " +
    "\r\n     receiver calibration within the noise figure application)\r\n";
      // 
      // NoiseFigureMeasChanSelDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(517, 382);
      this.Name = "NoiseFigureMeasChanSelDlg";
      this.Text = "Noise Figure Application";
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.ResumeLayout(false);

    }

    public NoiseFigureMeasChanSelDlg() {
      InitializeComponent(); 
      // These defaults make any close other than a successful Continue report Cancel with channel
      // IA.
      DialogResult = DialogResult.Cancel;
      channelNum = ChannelEnum.IA; // to default in case there is an error
      tableDialogControl = new TableDialogController();
    }

    public void SetTitle(String titleString) {
      if (titleString != null)
        Text = titleString;
    }

    /// <summary>
    /// Meaningful only after Continue returned OK; otherwise it still holds IA.
    /// </summary>
    public ChannelEnum GetActiveChannelNum {
      get { return channelNum; }
    }

    // jump out
    private void cancelButton_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.Cancel;
      Close();

    }

    private void activeChannelButton_Click(object sender, EventArgs e) {
      // With no channels, the dialog still closes, but the result stays Cancel and the channel
      // stays at its default.
      if (channels != null) {
        channelNum = Channels.ActiveChannelNumber; // set channel number
        DialogResult = DialogResult.OK;
      }
      Close();
    }

    private void saveButton_Click(object sender, EventArgs e) {
      // The controller's dialog control gets this dialog's SystemControl before the save dialog is
      // opened through it.
      tableDialogControl.DialogControl.SystemControl = SystemControl;
      tableDialogControl.ChangeDialog("SaveSetupDialog");
    }
  }
} // namespace SolriFen.TablesDialogsComponents.Dialogs
