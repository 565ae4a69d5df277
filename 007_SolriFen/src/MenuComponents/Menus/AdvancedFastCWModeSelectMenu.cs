/*
 * Provides a menu for choosing the advanced Fast CW mode from two radio items, Point by Point and
 * Full Time Record. A click on either item goes to HandleSubClick, which stores the matching label
 * string in the field ms and then always returns to the previous menu. The chosen string is
 * exposed only through the AdvancedFastCWMode property. Subscribing events refreshes the local
 * state after the base class has done its own subscription.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SolriFen;
using SolriFen.Utilities;
using SolriFen.MenuComponents;

namespace SolriFen.MenuComponents.Menus
{
    public class AdvancedFastCWModeSelectMenu : BaseMenuControl
    {
        /// <summary>
        /// Holds the mode text chosen by the last click and is read and written only through
        /// AdvancedFastCWMode. It stays null until HandleSubClick runs.
        /// </summary>
        string ms; //Member string

        #region Component Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pointbyPointSelSepearator = new System.Windows.Forms.ToolStripSeparator();
            this.fullTimeRecordSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pointbyPointSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.fullTimeRecordSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Fast CW Mode";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pointbyPointSel,
            this.pointbyPointSelSepearator,
            this.fullTimeRecordSel,
            this.fullTimeRecordSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 136);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // pointbyPointSelSepearator
            // 
            this.pointbyPointSelSepearator.Name = "pointbyPointSelSepearator";
            this.pointbyPointSelSepearator.Size = new System.Drawing.Size(180, 6);
            // 
            // fullTimeRecordSelSeparator
            // 
            this.fullTimeRecordSelSeparator.Name = "fullTimeRecordSelSeparator";
            this.fullTimeRecordSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // pointbyPointSel
            // 
            this.pointbyPointSel.ActiveItem = false;
            this.pointbyPointSel.AutoSize = false;
            this.pointbyPointSel.HasAssociatedTable = false;
            this.pointbyPointSel.IsRadio = true;
            this.pointbyPointSel.Name = "pointbyPointSel";
            this.pointbyPointSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.pointbyPointSel.ParamLabel = "Point by Point";
            this.pointbyPointSel.RadioGroupName = "AdvancedFastCWGrp";
            this.pointbyPointSel.RadioSelected = false;
            this.pointbyPointSel.Rollover = false;
            this.pointbyPointSel.ShowChecked = false;
            this.pointbyPointSel.ShowHasSubMenu = false;
            this.pointbyPointSel.ShowRadio = true;
            this.pointbyPointSel.Size = new System.Drawing.Size(198, 58);
            this.pointbyPointSel.SubMenuName = null;
            this.pointbyPointSel.TableName = null;
            this.pointbyPointSel.Text = "Point by point";
            this.pointbyPointSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // fullTimeRecordSel
            // 
            this.fullTimeRecordSel.ActiveItem = false;
            this.fullTimeRecordSel.AutoSize = false;
            this.fullTimeRecordSel.HasAssociatedTable = false;
            this.fullTimeRecordSel.IsRadio = true;
            this.fullTimeRecordSel.Name = "fullTimeRecordSel";
            this.fullTimeRecordSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fullTimeRecordSel.ParamLabel = "Full Time Record";
            this.fullTimeRecordSel.RadioGroupName = "AdvancedFastCWGrp";
            this.fullTimeRecordSel.RadioSelected = false;
            this.fullTimeRecordSel.Rollover = false;
            this.fullTimeRecordSel.ShowChecked = false;
            this.fullTimeRecordSel.ShowHasSubMenu = false;
            this.fullTimeRecordSel.ShowRadio = true;
            this.fullTimeRecordSel.Size = new System.Drawing.Size(198, 58);
            this.fullTimeRecordSel.SubMenuName = null;
            this.fullTimeRecordSel.TableName = null;
            this.fullTimeRecordSel.Text = "Full Time Record";
            this.fullTimeRecordSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // AdvancedFastCWModeSelectMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MenuName = "AdvancedFastCWModeSelectMenu";
            this.Name = "AdvancedFastCWModeSelectMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Fast CW Mode";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripSeparator pointbyPointSelSepearator;
        private System.Windows.Forms.ToolStripSeparator fullTimeRecordSelSeparator;
        private SubRMenuItem pointbyPointSel;
        private SubRMenuItem fullTimeRecordSel;


        public AdvancedFastCWModeSelectMenu()
        {
            InitializeComponent();
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The refresh runs only when subscribing, not when unsubscribing.
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Maps the clicked item's Name to a mode string. Any other name falls through to
                // the default branch and selects "Point by Point".
                switch (item.Name)
                {
                    case "pointbyPointSel":
                        AdvancedFastCWMode = "Point by Point";
                        break;
                    case "fullTimeRecordSel":
                        AdvancedFastCWMode = "Full Time Record";
                        break;
                    default:
                        AdvancedFastCWMode = "Point by Point";
                        break;
                }
                
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller never sees it.
                WriteErrorToEventLog("Exception occurred in HandleSubClick of AdvancedFastCWModeSelectMenu.", ex);
            }
            finally
            {
               // This sits in finally, so the menu closes even when the mapping throws.
               ReturnToPrevMenu();
            }
        }
        public string AdvancedFastCWMode
        {
            get { return ms; }
            set { ms = value; }
        }
    }
}
