/*
 * Builds the Alternative Cals menu, a BaseRFCal page with three items. Hybrid Cal opens the
 * RFCalPerformHybridCalMenu submenu through its SubMenuName. Hybrid Enhanced Match and Cal Merge
 * have Click handlers that ask TableDialogController to show a dialog by name. The Hybrid Enhanced
 * Match item is enabled only while the ReceiverOffset_007 option is available, and that check is
 * rerun each time the menu subscribes to events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriFen.MenuComponents
{
    /// <summary>
    /// This class handles the Alternative Cal Menu GUI
    /// </summary>
    public class RFAlternativeCalMenu : BaseRFCal
    {
        /// <summary>
        /// Each menu item is followed by its own separator, in the order they are added to
        /// rMenuStrip in InitializeComponent.
        /// </summary>
        private SubRMenuItem hybridCalSel;
        private System.Windows.Forms.ToolStripSeparator hybridCalSelSeparator;
        private SubRMenuItem hybridEnhanceMatchedSel;
        private System.Windows.Forms.ToolStripSeparator hybridEnhancedMatchSelSeparator;
        private SubRMenuItem calMergeSel;
        private System.Windows.Forms.ToolStripSeparator calMergeSelSeparator;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard constructor
        /// </summary>

        public RFAlternativeCalMenu()
        {
            InitializeComponent();
            // This runs after InitializeComponent so that it replaces the single-line designer
            // label with a two-line one; placed earlier, the item would not exist yet.
            hybridEnhanceMatchedSel.ParamLabel = "Hybrid Enhanced" + Environment.NewLine + "Match Cal";
        }

        /// <summary>
        /// Updates local variables necessary for this control
        /// </summary>
        protected override void updateLocalVariables()
        {
            //
            //if option 007 is enabled then Hybrid Enhanced Match Cal menu will be enabled
            //
            if (SystemControl.Configuration.OptionsAvailable.ReceiverOffset_007) hybridEnhanceMatchedSel.Enabled = true;
            else hybridEnhanceMatchedSel.Enabled = false;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Subscribes/unsubscribe to the appropriate GUI system events
        /// </summary>
        /// <param name="subscribe">Determines if the events are subscribed or unsubscribed to</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Only subscribing refreshes the local state, so the enabled state of the
            // enhanced-match item is brought up to date whenever the menu starts listening;
            // unsubscribing leaves it as it is.
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        /// <summary>
        /// Event handler for the Rf Cal Menu
        /// </summary>
        /// <param name="sender">Determines if the object sent the event</param>
        /// <param name="e">Determines what kind of event was sent</param>
        void calMergeSel_Click(object sender, EventArgs e)
        {
            // Selects the dialog by its name string; the enhanced-match handler below works the
            // same way with its own dialog name.
            TableDialogController.ChangeDialog("CalMergeDlg");
        }

        void hybridEnhanceMatchedSel_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("HybridCalSetup2PEnhancedMatchDlg");
        }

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.hybridCalSel = new SubRMenuItem();
            this.hybridCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hybridEnhanceMatchedSel = new SubRMenuItem();
            this.hybridEnhancedMatchSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calMergeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calMergeSel = new SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Alternative Cals";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hybridCalSel,
            this.hybridCalSelSeparator,
            this.hybridEnhanceMatchedSel,
            this.hybridEnhancedMatchSelSeparator,
            this.calMergeSel,
            this.calMergeSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(194, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 574);
            // 
            // hybridCalSel
            // 
            this.hybridCalSel.ActiveItem = false;
            this.hybridCalSel.AutoSize = false;
            this.hybridCalSel.HasAssociatedTable = false;
            this.hybridCalSel.Name = "hybridCalSel";
            this.hybridCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hybridCalSel.ParamLabel = "Hybrid Cal";
            this.hybridCalSel.RadioGroupName = null;
            this.hybridCalSel.RadioSelected = false;
            this.hybridCalSel.Rollover = false;
            this.hybridCalSel.ShowChecked = false;
            this.hybridCalSel.ShowHasSubMenu = true;
            this.hybridCalSel.ShowRadio = true;
            this.hybridCalSel.Size = new System.Drawing.Size(198, 58);
            this.hybridCalSel.SubMenuName = "RFCalPerformHybridCalMenu";
            this.hybridCalSel.TableName = null;
            this.hybridCalSel.Text = "Hybrid Cal";
            this.hybridCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // hybridCalSelSeparator
            // 
            this.hybridCalSelSeparator.Name = "hybridCalSelSeparator";
            this.hybridCalSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // hybridEnhanceMatchedSel
            // 
            this.hybridEnhanceMatchedSel.ActiveItem = false;
            this.hybridEnhanceMatchedSel.AutoSize = false;
            this.hybridEnhanceMatchedSel.HasAssociatedTable = false;
            this.hybridEnhanceMatchedSel.Name = "hybridEnhanceMatchedSel";
            this.hybridEnhanceMatchedSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hybridEnhanceMatchedSel.ParamLabel = "Hybrid Enhanced Match";
            this.hybridEnhanceMatchedSel.RadioGroupName = null;
            this.hybridEnhanceMatchedSel.RadioSelected = false;
            this.hybridEnhanceMatchedSel.Rollover = false;
            this.hybridEnhanceMatchedSel.ShowChecked = false;
            this.hybridEnhanceMatchedSel.ShowHasSubMenu = false;
            this.hybridEnhanceMatchedSel.ShowRadio = true;
            this.hybridEnhanceMatchedSel.Size = new System.Drawing.Size(198, 58);
            this.hybridEnhanceMatchedSel.SubMenuName = "";
            this.hybridEnhanceMatchedSel.TableName = null;
            this.hybridEnhanceMatchedSel.Text = "Hybrid Enhanced Match";
            this.hybridEnhanceMatchedSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.hybridEnhanceMatchedSel.Click += new System.EventHandler(this.hybridEnhanceMatchedSel_Click);
            // 
            // hybridEnhancedMatchSelSeparator
            // 
            this.hybridEnhancedMatchSelSeparator.Name = "hybridEnhancedMatchSelSeparator";
            this.hybridEnhancedMatchSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // calMergeSelSeparator
            // 
            this.calMergeSelSeparator.Name = "calMergeSelSeparator";
            this.calMergeSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // calMergeSel
            // 
            this.calMergeSel.ActiveItem = false;
            this.calMergeSel.AutoSize = false;
            this.calMergeSel.HasAssociatedTable = false;
            this.calMergeSel.Name = "calMergeSel";
            this.calMergeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calMergeSel.ParamLabel = "Cal Merge";
            this.calMergeSel.RadioGroupName = null;
            this.calMergeSel.RadioSelected = false;
            this.calMergeSel.Rollover = false;
            this.calMergeSel.ShowChecked = false;
            this.calMergeSel.ShowHasSubMenu = false;
            this.calMergeSel.ShowRadio = true;
            this.calMergeSel.Size = new System.Drawing.Size(198, 58);
            this.calMergeSel.SubMenuName = null;
            this.calMergeSel.TableName = null;
            this.calMergeSel.Text = "Cal Merge";
            this.calMergeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calMergeSel.Click += new System.EventHandler(this.calMergeSel_Click);
            // 
            // RFAlternativeCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFAlternativeCalMenu";
            this.Name = "RFAlternativeCalMenu";
            this.Title = "Alternative Cals";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
