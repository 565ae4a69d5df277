/*
 * One-item menu whose click switches the table dialog area to TimeBaseCalDialogKrakatoa. Any
 * exception is written to the event log instead of propagating.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// The 100 MHz time base calibration of the Krakatoa hardware cal: the time base cal dialog, which
    /// sets the 100 MHz reference's DAC against a counter reading of a 5 GHz CW signal.
    /// </summary>
    public class HundredMhzCalMenu : BaseMenuControl
    {
        private SubRMenuItem timeBaseCalFunc;
        private ToolStripSeparator timeBaseCalFuncSeparator;

        private System.ComponentModel.IContainer components = null;

        public HundredMhzCalMenu()
        {
            InitializeComponent();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Items are matched by the Name set in InitializeComponent; clicks on any other
                // name do nothing.
                switch (item.Name)
                {
                    case "timeBaseCalFunc":
                        TableDialogController.ChangeDialog("TimeBaseCalDialogKrakatoa");
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Layout stays suspended while the item and separator are created and added, and resumes
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.timeBaseCalFunc = new SubRMenuItem();
            this.timeBaseCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "100 MHz Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeBaseCalFunc,
            this.timeBaseCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 72);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // timeBaseCalFunc
            // 
            this.timeBaseCalFunc.AutoSize = false;
            this.timeBaseCalFunc.Name = "timeBaseCalFunc";
            this.timeBaseCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeBaseCalFunc.ParamLabel = "Time Base Cal";
            this.timeBaseCalFunc.Size = new System.Drawing.Size(198, 58);
            this.timeBaseCalFunc.Text = "Time Base Cal";
            this.timeBaseCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // timeBaseCalFuncSeparator
            // 
            this.timeBaseCalFuncSeparator.Name = "timeBaseCalFuncSeparator";
            this.timeBaseCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // HundredMhzCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "HundredMhzCalMenu";
            this.Name = "HundredMhzCalMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "100 MHz Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
