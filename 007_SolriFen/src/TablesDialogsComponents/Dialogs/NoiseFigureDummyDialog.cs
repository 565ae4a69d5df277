/*
 * Shows a bare dialog with a Close button and an empty bold label. The Close button's Cancel
 * DialogResult ends the dialog when it is shown modally. SetTitle replaces the title unless given
 * null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs {
  public class NoiseFigureDummyDialog : BaseDialogControl {
    private Button okBtn;
    private Label lblRegisteredMark;
    

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent(){
      this.okBtn = new System.Windows.Forms.Button();
      this.lblRegisteredMark = new System.Windows.Forms.Label();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.BackColor = System.Drawing.Color.SteelBlue;
      this.scrollablePanel.Controls.Add(this.lblRegisteredMark);
      this.scrollablePanel.Controls.Add(this.okBtn);
      this.scrollablePanel.Size = new System.Drawing.Size(451, 282);
      this.scrollablePanel.VisibleAutoScrollVertical = false;
      // 
      // toolStripContainer
      // 
      this.toolStripContainer.BottomToolStripPanelVisible = true;
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 282);
      this.toolStripContainer.LeftToolStripPanelVisible = true;
      this.toolStripContainer.RightToolStripPanelVisible = true;
      this.toolStripContainer.Size = new System.Drawing.Size(451, 307);
      this.toolStripContainer.TopToolStripPanelVisible = true;
      // 
      // okBtn
      // 
      this.okBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.okBtn.Location = new System.Drawing.Point(189, 122);
      this.okBtn.Name = "okBtn";
      this.okBtn.Size = new System.Drawing.Size(64, 23);
      this.okBtn.TabIndex = 1;
      this.okBtn.Text = "Close";
      this.okBtn.UseVisualStyleBackColor = true;
      // 
      // lblRegisteredMark
      // 
      this.lblRegisteredMark.AutoSize = true;
      this.lblRegisteredMark.BackColor = System.Drawing.Color.Transparent;
      this.lblRegisteredMark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblRegisteredMark.Location = new System.Drawing.Point(135, 19);
      this.lblRegisteredMark.Name = "lblRegisteredMark";
      this.lblRegisteredMark.Size = new System.Drawing.Size(0, 13);
      this.lblRegisteredMark.TabIndex = 16;
      // 
      // NoiseFigureDummyDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(451, 307);
      this.Name = "NoiseFigureDummyDialog";
      this.ShowIcon = false;
      this.Text = "Noise Figure Dummy";
      this.scrollablePanel.ResumeLayout(false);
      this.scrollablePanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components = null;

    public NoiseFigureDummyDialog() {
      InitializeComponent();
    }

    public void SetTitle(String titleString) {
      if(null != titleString)
        Text = titleString;
    }
  }
}
