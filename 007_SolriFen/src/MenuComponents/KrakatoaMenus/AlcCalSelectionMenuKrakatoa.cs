/*
 * A Windows Forms menu that offers two ALC level calibration choices, each opening its own
 * submenu. A click stores the chosen calibration type on the shared hardware-cal dialog, found in
 * the dialog collection, before the base click handling runs. The modular-baseband item and its
 * separator are shown only when the ModularBB_080 option is available. Their visibility is
 * refreshed whenever events are subscribed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public class AlcCalSelectionMenuKrakatoa : BaseMenuControl
    {
        public AlcCalSelectionMenuKrakatoa()
        {
            InitializeComponent();
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The visibility refresh runs only when subscribing, not when unsubscribing.
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        private void SetVisibleItems()
        {
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080)
            {
                modularBBAlcCalSel.Visible = true;
                modularBBAlcCalSelSeparator.Visible = true;
            }
            else
            {
                modularBBAlcCalSel.Visible = false;
                modularBBAlcCalSelSeparator.Visible = false;
            }
        }

        protected override void updateLocalVariables()
        {
            // Visibility is set before the base update runs.
            SetVisibleItems();
            base.updateLocalVariables();
        }


        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string text = item.Name;
            // Any exception, such as a missing dialog key or a failed cast, is swallowed, and the
            // base handling is then skipped.
            try
            {
                // Cases match the Name strings set in InitializeComponent, so other items skip
                // straight to the base handling.
                switch (text)
                {
                    case "alcCalSelection":
                        ((SolriFen.TablesDialogsComponents.Dialogs.BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ALCCal;
                        break;
                    case "modularBBAlcCalSel":
                        ((SolriFen.TablesDialogsComponents.Dialogs.BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = AC_MiddleTierPublic.MTEnum.HardwareCalEnum.ModulationBasebandALCCal;
                        break;
                }
                // Runs only after any calibration type has been assigned.
                base.HandleSubClick(item);
            }
            catch
            {
            }
        }
    
        #region New Code
        #region Component Designer generated code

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.alcCalSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.alcCalSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modularBBAlcCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.modularBBAlcCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "ALC Level Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alcCalSelection,
            this.alcCalSelectionSeparator,
            this.modularBBAlcCalSel,
            this.modularBBAlcCalSelSeparator});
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
            // alcCalSelection
            // 
            this.alcCalSelection.ActiveItem = false;
            this.alcCalSelection.AutoSize = false;
            this.alcCalSelection.HasAssociatedTable = false;
            this.alcCalSelection.Name = "alcCalSelection";
            this.alcCalSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.alcCalSelection.ParamLabel = "ALC Cal";
            this.alcCalSelection.RadioGroupName = null;
            this.alcCalSelection.RadioSelected = false;
            this.alcCalSelection.Rollover = false;
            this.alcCalSelection.ShowChecked = false;
            this.alcCalSelection.ShowHasSubMenu = true;
            this.alcCalSelection.ShowRadio = true;
            this.alcCalSelection.Size = new System.Drawing.Size(198, 58);
            this.alcCalSelection.SubMenuName = "AlcCalibrationMenuKrakatoa";
            this.alcCalSelection.TableName = null;
            this.alcCalSelection.Text = "ALC Cal";
            this.alcCalSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // alcCalSelectionSeparator
            // 
            this.alcCalSelectionSeparator.Name = "alcCalSelectionSeparator";
            this.alcCalSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modularBBAlcCalSel
            // 
            this.modularBBAlcCalSel.ActiveItem = false;
            this.modularBBAlcCalSel.AutoSize = false;
            this.modularBBAlcCalSel.HasAssociatedTable = false;
            this.modularBBAlcCalSel.Name = "modularBBAlcCalSel";
            this.modularBBAlcCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modularBBAlcCalSel.ParamLabel = "Modular-BB ALC Cal";
            this.modularBBAlcCalSel.RadioGroupName = null;
            this.modularBBAlcCalSel.RadioSelected = false;
            this.modularBBAlcCalSel.Rollover = false;
            this.modularBBAlcCalSel.ShowChecked = false;
            this.modularBBAlcCalSel.ShowHasSubMenu = true;
            this.modularBBAlcCalSel.ShowRadio = true;
            this.modularBBAlcCalSel.Size = new System.Drawing.Size(198, 58);
            this.modularBBAlcCalSel.SubMenuName = "AlcCalibrationMBBMenu";
            this.modularBBAlcCalSel.TableName = null;
            this.modularBBAlcCalSel.Text = "Modular-BB ALC Cal";
            this.modularBBAlcCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modularBBAlcCalSelSeparator
            // 
            this.modularBBAlcCalSelSeparator.Name = "modularBBAlcCalSelSeparator";
            this.modularBBAlcCalSelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // AlcCalSelectionMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AlcCalSelectionMenuKrakatoa";
            this.Name = "AlcCalSelectionMenuKrakatoa";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "ALC Level Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private SubRMenuItem alcCalSelection;
        private System.Windows.Forms.ToolStripSeparator alcCalSelectionSeparator;
        /// <summary>
        /// Shown or hidden by SetVisibleItems together with its separator.
        /// </summary>
        private SubRMenuItem modularBBAlcCalSel;
        private System.Windows.Forms.ToolStripSeparator modularBBAlcCalSelSeparator;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
