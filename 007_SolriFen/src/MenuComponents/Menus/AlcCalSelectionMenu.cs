/*
 * Shows the top-level "ALC Level Cal" menu with two entries: a standard ALC cal and a Modular-BB
 * ALC cal, each naming its own submenu. Before the base click handling runs, a click stores the
 * matching HardwareCalType on the shared hardware-cal dialog. The Modular-BB entry and its
 * separator are visible only when option 080 is present, and this is rechecked every time the menu
 * subscribes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.MenuComponents.Menus;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using System.ComponentModel;

namespace SolriFen.MenuComponents.Menus
{
    public class AlcCalSelectionMenu : BaseMenuControl
    {
        private SubRMenuItem alcCalSelection;
        private System.Windows.Forms.ToolStripSeparator alcCalSelectionSeparator;
        private SubRMenuItem modularBBAlcCalSel;
        private System.Windows.Forms.ToolStripSeparator modularBBAlcCalSelSeparator;
        private System.ComponentModel.IContainer components = null;

        public AlcCalSelectionMenu()
            : base()
        {
            InitializeComponent();
            // This replaces the single-line label set in InitializeComponent with a two-line one.
            modularBBAlcCalSel.ParamLabel = "Modular-BB" + Environment.NewLine + "ALC Cal";
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
            }
        }
        /// <summary>
        /// The item and its separator are shown or hidden together, so a hidden item leaves no
        /// separator behind.
        /// </summary>
        private void SetVisibleItems()
        {
            //Modular - Backplane option 080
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
        /// <summary>
        /// Visibility is settled before the base update runs.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetVisibleItems();
            base.updateLocalVariables();
        }
        /// <summary>
        /// The dialog is looked up by the key "BaseHardwareCalDialogControl" and cast on each path.
        /// Any exception from the lookup, the cast or the base handler is caught and dropped
        /// silently; HardwareCalType may already be set by then.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;

            try
            {
                switch (itemName)
                {
                    case "alcCalSelection":
                        ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = MTEnum.HardwareCalEnum.ALC;
                        break;
                    case "modularBBAlcCalSel":
                        ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = MTEnum.HardwareCalEnum.ALCMBB;
                        break;
                }
                base.HandleSubClick(item);
            }catch{}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.alcCalSelection.SubMenuName = "AlcCalibrationMenu";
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
            // AlcCalSelectionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AlcCalSelectionMenu";
            this.Name = "AlcCalSelectionMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "ALC Level Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
