/*
 * Shows a fixed, read-only list of option labels in the base dialog's scrollable panel, plus an OK
 * button whose DialogResult is OK. InitializeComponent builds the whole layout once, from the
 * constructor. The label fields are private, and nothing here reads or changes them afterward.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class SysOptionDlg : BaseDialogControl
    {
        private System.Windows.Forms.Label option51Label;
        private System.Windows.Forms.Label option7Label;
        private System.Windows.Forms.Label option2Label;
        private System.Windows.Forms.Label option70Label;
        private System.Windows.Forms.Label option61Label;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label option62Label;
        private System.Windows.Forms.Label option80LO;
        private System.ComponentModel.IContainer components = null;
        #region Constructor

        public SysOptionDlg() : base() 
        {
            // This relies on scrollablePanel and toolStripContainer from the base class, which
            // base() has already set up.
            InitializeComponent();
        }

        #endregion

        #region GUI


        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so it stays null and this check skips the
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Layout is suspended on the form and its panels while the controls are added and resumed
        /// at the end, so positioning runs once rather than once per change.
        /// </summary>
        private void InitializeComponent()
        {
            this.option2Label = new System.Windows.Forms.Label();
            this.option7Label = new System.Windows.Forms.Label();
            this.option51Label = new System.Windows.Forms.Label();
            this.option61Label = new System.Windows.Forms.Label();
            this.option70Label = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.option62Label = new System.Windows.Forms.Label();
            this.option80LO = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.option80LO);
            this.scrollablePanel.Controls.Add(this.option62Label);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.option70Label);
            this.scrollablePanel.Controls.Add(this.option61Label);
            this.scrollablePanel.Controls.Add(this.option51Label);
            this.scrollablePanel.Controls.Add(this.option7Label);
            this.scrollablePanel.Controls.Add(this.option2Label);
            this.scrollablePanel.Size = new System.Drawing.Size(469, 314);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(469, 314);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(469, 339);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // option2Label
            // 
            this.option2Label.AutoSize = true;
            this.option2Label.Location = new System.Drawing.Point(43, 54);
            this.option2Label.Name = "option2Label";
            this.option2Label.Size = new System.Drawing.Size(136, 13);
            this.option2Label.TabIndex = 0;
            this.option2Label.Text = "Option 002:    Time Domain";
            // 
            // option7Label
            // 
            this.option7Label.AutoSize = true;
            this.option7Label.Location = new System.Drawing.Point(43, 76);
            this.option7Label.Name = "option7Label";
            this.option7Label.Size = new System.Drawing.Size(148, 13);
            this.option7Label.TabIndex = 0;
            this.option7Label.Text = "Option 007:    Receiver Offset";
            // 
            // option51Label
            // 
            this.option51Label.AutoSize = true;
            this.option51Label.Location = new System.Drawing.Point(43, 102);
            this.option51Label.Name = "option51Label";
            this.option51Label.Size = new System.Drawing.Size(172, 13);
            this.option51Label.TabIndex = 0;
            this.option51Label.Text = "Option 051:    Direct Access Loops";
            // 
            // option61Label
            // 
            this.option61Label.AutoSize = true;
            this.option61Label.Location = new System.Drawing.Point(43, 127);
            this.option61Label.Name = "option61Label";
            this.option61Label.Size = new System.Drawing.Size(322, 13);
            this.option61Label.TabIndex = 0;
            this.option61Label.Text = "Option 061:    Active Measurements Suite (with 2 Step Attenuators)";
            // 
            // option70Label
            // 
            this.option70Label.AutoSize = true;
            this.option70Label.Location = new System.Drawing.Point(43, 177);
            this.option70Label.Name = "option70Label";
            this.option70Label.Size = new System.Drawing.Size(252, 13);
            this.option70Label.TabIndex = 0;
            this.option70Label.Text = "Option 070:    70kHz Low-End Frequency Extension";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(195, 293);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // option62Label
            // 
            this.option62Label.AutoSize = true;
            this.option62Label.Location = new System.Drawing.Point(43, 152);
            this.option62Label.Name = "option62Label";
            this.option62Label.Size = new System.Drawing.Size(322, 13);
            this.option62Label.TabIndex = 0;
            this.option62Label.Text = "Option 062:    Active Measurements Suite (with 4 Step Attenuators)";
            // 
            // option80LO
            // 
            this.option80LO.AutoSize = true;
            this.option80LO.Location = new System.Drawing.Point(43, 201);
            this.option80LO.Name = "option80LO";
            this.option80LO.Size = new System.Drawing.Size(129, 13);
            this.option80LO.TabIndex = 2;
            this.option80LO.Text = "Option 080:    Modular-BB";
            // 
            // SysOptionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(469, 339);
            this.Name = "SysOptionDlg";
            this.Text = "";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
