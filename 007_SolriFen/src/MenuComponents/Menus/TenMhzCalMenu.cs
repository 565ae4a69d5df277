/*
 * Builds the "10 MHz Cal" menu with two items, Automatic Cal and Manual Cal, and opens the
 * matching calibration dialog when one is clicked. HandleSubClick matches the clicked item's Name,
 * which is set in InitializeComponent. It then passes a dialog key to
 * TableDialogController.ChangeDialog, and those keys are the ones CreateDialogs registers for
 * every model.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// The 10 MHz reference oscillator calibration of the hardware cal menu: the automatic cal (against a
    /// frequency counter) or the manual cal (DAC set by hand), each run in its dialog.
    /// </summary>
    public class TenMhzCalMenu : BaseMenuControl
    {
        private SubRMenuItem autoCalFunc;
        private ToolStripSeparator autoCalFuncSeparator;
        private SubRMenuItem manualCalFunc;
        private ToolStripSeparator manualCalFuncSeparator;

        private System.ComponentModel.IContainer components = null;

        public TenMhzCalMenu()
        {
            InitializeComponent();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // The case labels must stay equal to the Name values set in InitializeComponent.
                // Any other item falls through and does nothing.
                switch (item.Name)
                {
                    case "autoCalFunc":
                        TableDialogController.ChangeDialog("TenMHzAutoCalDialog");
                        break;
                    case "manualCalFunc":
                        TableDialogController.ChangeDialog("TenMHzManualCalDialog");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from switching dialogs are logged and swallowed, so a click never throws
                // out of the menu.
                WriteErrorToEventLog(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.autoCalFunc = new SubRMenuItem();
            this.autoCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.manualCalFunc = new SubRMenuItem();
            this.manualCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "10 MHz Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoCalFunc,
            this.autoCalFuncSeparator,
            this.manualCalFunc,
            this.manualCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 140);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // autoCalFunc
            // 
            this.autoCalFunc.AutoSize = false;
            this.autoCalFunc.Name = "autoCalFunc";
            this.autoCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoCalFunc.ParamLabel = "Automatic Cal";
            this.autoCalFunc.Size = new System.Drawing.Size(198, 58);
            this.autoCalFunc.Text = "Automatic Cal";
            this.autoCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // autoCalFuncSeparator
            // 
            this.autoCalFuncSeparator.Name = "autoCalFuncSeparator";
            this.autoCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // manualCalFunc
            // 
            this.manualCalFunc.AutoSize = false;
            this.manualCalFunc.Name = "manualCalFunc";
            this.manualCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.manualCalFunc.ParamLabel = "Manual Cal";
            this.manualCalFunc.Size = new System.Drawing.Size(198, 58);
            this.manualCalFunc.Text = "Manual Cal";
            this.manualCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // manualCalFuncSeparator
            // 
            this.manualCalFuncSeparator.Name = "manualCalFuncSeparator";
            this.manualCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // TenMhzCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TenMhzCalMenu";
            this.Name = "TenMhzCalMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "10 MHz Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
