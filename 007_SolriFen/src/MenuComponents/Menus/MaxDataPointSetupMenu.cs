/*
 * Shows two radio items in one group and keeps them in step with the configuration's 100K flag. A
 * click calls SetMaxNumPointSetup only when the chosen item differs from the current setup.
 * updateLocalVariables reads the flag each time SubscribeEvents is called with true, so the item
 * that shows as selected comes from the configuration, not from the previous click.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Picks the system's maximum number of data points per channel: 25,000 or 100,000 (the 100K
    /// setup, which leaves one channel). The configuration reports the change and the main form
    /// swaps the start files and restarts for it.
    /// </summary>
    public class MaxDataPointSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// HandleSubClick compares against these items' Name strings, so renaming an item in
        /// InitializeComponent changes which branch a click takes.
        /// </summary>
        private SubRMenuItem twentyFiveKSel;
        private ToolStripSeparator twentyFiveKSelSeparator;
        private SubRMenuItem oneHundredKSel;
        private ToolStripSeparator oneHundredKSelSeparator;

        private System.ComponentModel.IContainer components = null;

        public MaxDataPointSetupMenu()
        {
            InitializeComponent();
        }

        protected override void updateLocalVariables()
        {
            // Only the item that matches the flag is set; this method never clears the other one.
            if (SystemControl.Configuration.Is100KSetup)
                oneHundredKSel.RadioSelected = true;
            else
                twentyFiveKSel.RadioSelected = true;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Only subscribing refreshes the items; unsubscribing leaves them as they are.
                updateLocalVariables();
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Any item other than oneHundredKSel means 25K. For example, a click on
                // twentyFiveKSel while Is100KSetup is true gives want100K false, so the setup
                // switches to TwentyFiveK.
                bool want100K = item.Name == "oneHundredKSel";
                // Only a change of setup is passed on, since each one restarts the instrument.
                if (want100K != SystemControl.Configuration.Is100KSetup)
                {
                    SystemControl.Configuration.SetMaxNumPointSetup(want100K ? MTEnum.NumPointSetupEnum.OneHundredK : MTEnum.NumPointSetupEnum.TwentyFiveK);
                }
            }
            catch (Exception ex)
            {
                // A failed change is logged and not rethrown, so a click never throws to the
                // caller.
                WriteErrorToEventLog(ex);
            }
            finally
            {
                // This runs in finally, so it is set after every click, whether the setup changed,
                // stayed the same or threw.
                SendCommit = true;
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
        /// <summary>
        /// twentyFiveKSel starts selected here; updateLocalVariables replaces that with the
        /// configuration's state once events are subscribed.
        /// </summary>
        private void InitializeComponent()
        {
            this.twentyFiveKSel = new SubRMenuItem();
            this.twentyFiveKSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.oneHundredKSel = new SubRMenuItem();
            this.oneHundredKSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Max Points";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.twentyFiveKSel,
            this.twentyFiveKSelSeparator,
            this.oneHundredKSel,
            this.oneHundredKSelSeparator});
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
            // twentyFiveKSel
            // 
            this.twentyFiveKSel.AutoSize = false;
            this.twentyFiveKSel.Name = "twentyFiveKSel";
            this.twentyFiveKSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.twentyFiveKSel.ParamLabel = "25,000 Points";
            this.twentyFiveKSel.Size = new System.Drawing.Size(198, 58);
            this.twentyFiveKSel.Text = "25,000 Points";
            this.twentyFiveKSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.twentyFiveKSel.IsRadio = true;
            this.twentyFiveKSel.ShowRadio = true;
            this.twentyFiveKSel.RadioGroupName = "maxPointsGroup";
            this.twentyFiveKSel.RadioSelected = true;
            // 
            // twentyFiveKSelSeparator
            // 
            this.twentyFiveKSelSeparator.Name = "twentyFiveKSelSeparator";
            this.twentyFiveKSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // oneHundredKSel
            // 
            this.oneHundredKSel.AutoSize = false;
            this.oneHundredKSel.Name = "oneHundredKSel";
            this.oneHundredKSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneHundredKSel.ParamLabel = "100,000 Points";
            this.oneHundredKSel.Size = new System.Drawing.Size(198, 58);
            this.oneHundredKSel.Text = "100,000 Points";
            this.oneHundredKSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.oneHundredKSel.IsRadio = true;
            this.oneHundredKSel.ShowRadio = true;
            this.oneHundredKSel.RadioGroupName = "maxPointsGroup";
            this.oneHundredKSel.RadioSelected = false;
            // 
            // oneHundredKSelSeparator
            // 
            this.oneHundredKSelSeparator.Name = "oneHundredKSelSeparator";
            this.oneHundredKSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // MaxDataPointSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "MaxDataPointSetupMenu";
            this.Name = "MaxDataPointSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Max Points";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
