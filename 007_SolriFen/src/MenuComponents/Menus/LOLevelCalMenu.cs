/*
 * Shows a menu of LO level calibration entries, and a click on one of them opens the matching
 * calibration dialog. The click handler maps the clicked item's Name to a dialog key, sets the
 * band on that dialog, and then switches to it through TableDialogController. IsTwoPortPM is set
 * from outside this class. It decides whether the high, low and modular entries use one-band or
 * two-band dialogs, and it enables or disables the both-bands entry. Whether the modular-BB group
 * is visible follows the ModularBB_080 option, and this is rechecked whenever updateLocalVariables
 * runs, including when SubscribeEvents subscribes.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SolriFen.TablesDialogsComponents.Dialogs;
    using AC_MiddleTierPublic;

    /// <summary>
    /// This Class provides a Menu for LO Level Cal Dialogs.
    /// </summary>
    public class LOLevelCalMenu : BaseMenuControl
    {
        private ToolStripSeparator bothBandLoCalFuncSeparator;
        private SubRMenuItem highBandLoCalFunc;
        private ToolStripSeparator highBandLoCalFuncSeparator;
        private SubRMenuItem lowBandLoCalFunc;
        private ToolStripSeparator lowBandLoCalFuncSeparator;

        /// <summary>
        /// Both Band LO Cal Func Menu Item
        /// </summary>
        public SubRMenuItem bothBandLoCalFunc;

        private SubRMenuItem modularBBLOCalFunc;
        private ToolStripSeparator modularBBLOCalFuncSeparator;
        private GroupSeparator modularBBGrpSeparator;

        /// <summary>
        /// Defaults to true, so the high, low and modular entries open the two-band dialogs until a
        /// caller sets IsTwoPortPM to false.
        /// </summary>
        private bool isTwoPortPM = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Titles the menu as the erase step of its calibration, as the erase hardware cal menu
        /// opens it.
        /// </summary>
        public void SetEraseCalMenuTitle()
        {
            Title = "Erase LO Level Cal";
        }

        /// <summary>
        /// Initializes a new instance of the LOLevelCalMenu class.
        /// </summary>
        public LOLevelCalMenu()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent has set the single-line label, so this two-line label
            // replaces it.
            this.modularBBLOCalFunc.ParamLabel = "Modular-BB" + Environment.NewLine + "LO Level Cal";
        }

        /// <summary>
        /// strore value for TwoPortPM 
        /// </summary>
        public bool IsTwoPortPM
        {
            get { return this.isTwoPortPM; }
            // Only the both-bands entry reacts here: it is enabled when the value is true and
            // disabled when false, and it stays visible in both cases.
            set
            {
                this.isTwoPortPM = value;
                if (this.isTwoPortPM)
                    this.bothBandLoCalFunc.Enabled = true;
                else
                {
                    this.bothBandLoCalFunc.Enabled = false;
                }
            }
        }
   
        /// <summary>
        /// Subscribe all component events from business logic
        /// </summary>
        /// <param name="subscribe">if true, subscribe to events, else unsubscribe to events</param>
        protected override void SubscribeEvents(bool subscribe)  
        {
            //// Always call the base to ensure propertyChanged events are handled
            base.SubscribeEvents(subscribe);

            // No business events are added here, so subscribing only refreshes item visibility,
            // and unsubscribing leaves all of that to the base.
            if (subscribe)
            {
                this.updateLocalVariables();
            }
        }

        /// <summary>
        /// Shows or hides the modular-BB group line, its entry and that entry's separator together,
        /// so none of them appears without the others.
        /// </summary>
        private void SetVisibleItems()
        {
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080)
            {
                this.modularBBGrpSeparator.Visible = true;
                this.modularBBLOCalFunc.Visible = true;
                this.modularBBLOCalFuncSeparator.Visible = true;           
            }
            else
            {
                this.modularBBGrpSeparator.Visible = false;
                this.modularBBLOCalFunc.Visible = false;
                this.modularBBLOCalFuncSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Update the values of local variables with values from UI set. 
        /// Fires due to property change event or event log entry being received for a property change.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Visibility is recomputed on every refresh, so a change to the ModularBB_080 option
            // takes effect the next time this runs.
            this.SetVisibleItems();
            base.updateLocalVariables();
        }


        /// <summary>
        /// Sets the band on the chosen dialog before switching to it. For example, with IsTwoPortPM
        /// false, clicking highBandLoCalFunc picks OneBndLOLvlCalDialog with CalBand set to
        /// HighBand, while with IsTwoPortPM true the same click picks TwoBndLOLvlCalDialog.
        /// </summary>
        private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // An item whose Name matches no case, such as a separator, leaves this empty when it
            // reaches ChangeDialog.
            string dialogName = "";
            switch (e.ClickedItem.Name)
            {
                // Always uses the one-band dialog with BothBands, whatever IsTwoPortPM holds.
                case "bothBandLoCalFunc":
                    dialogName = "OneBndLOLvlCalDialog";
                    ((OneBandLOLevelCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.BothBands;
                    break;
                case "highBandLoCalFunc":
                    if (this.IsTwoPortPM)
                    {
                        dialogName = "TwoBndLOLvlCalDialog";
                        ((TwoBandLOLevelCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.HighBand;
                    }
                    else
                    {
                        dialogName = "OneBndLOLvlCalDialog";
                        ((OneBandLOLevelCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.HighBand;
                    }
                    break;
                case "lowBandLoCalFunc":
                    if (this.IsTwoPortPM)
                    {
                        dialogName = "TwoBndLOLvlCalDialog";
                        ((TwoBandLOLevelCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.LowBand;
                    }
                    else
                    {
                        dialogName = "OneBndLOLvlCalDialog";
                        ((OneBandLOLevelCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.LowBand;
                    }
                    break;

                // Sets the hardware cal type on the shared base dialog first; both branches below
                // then set CalBand to LowBand.
                case "modularBBLOCalFunc":
                    ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection["BaseHardwareCalDialogControl"]).HardwareCalType = MTEnum.HardwareCalEnum.ModBB_LO_Level;
                    if (this.IsTwoPortPM)
                    {
                        dialogName = "TwoBndModularBBLOLvlCalDialog";
                        ((TwoBandModularBBLOLevelCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.LowBand;
                    }
                    else
                    {
                        dialogName = "OneBndModularBBLOLvlCalDialog";
                        ((OneBandModularBBLOLevelCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalBand = MTEnum.HardwareCalBand.LowBand;
                    }
                    break;
            }

            // The dialog is looked up by the same key used above, so it opens with the band
            // already set.
            TableDialogController.ChangeDialog(dialogName);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bothBandLoCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.bothBandLoCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.highBandLoCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.highBandLoCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowBandLoCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.lowBandLoCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modularBBLOCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.modularBBLOCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modularBBGrpSeparator = new GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "LO Level Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bothBandLoCalFunc,
            this.bothBandLoCalFuncSeparator,
            this.highBandLoCalFunc,
            this.highBandLoCalFuncSeparator,
            this.lowBandLoCalFunc,
            this.lowBandLoCalFuncSeparator,
            this.modularBBGrpSeparator,
            this.modularBBLOCalFunc,
            this.modularBBLOCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 276);
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            //scrollablePanel1
            //
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // bothBandLoCalFunc
            // 
            this.bothBandLoCalFunc.ActiveItem = false;
            this.bothBandLoCalFunc.AutoSize = false;
            this.bothBandLoCalFunc.HasAssociatedTable = false;
            this.bothBandLoCalFunc.Name = "bothBandLoCalFunc";
            this.bothBandLoCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bothBandLoCalFunc.ParamLabel = "Both Bands";
            this.bothBandLoCalFunc.RadioGroupName = null;
            this.bothBandLoCalFunc.RadioSelected = false;
            this.bothBandLoCalFunc.Rollover = false;
            this.bothBandLoCalFunc.ShowChecked = false;
            this.bothBandLoCalFunc.ShowHasSubMenu = false;
            this.bothBandLoCalFunc.ShowRadio = true;
            this.bothBandLoCalFunc.Size = new System.Drawing.Size(198, 58);
            this.bothBandLoCalFunc.SubMenuName = null;
            this.bothBandLoCalFunc.TableName = null;
            this.bothBandLoCalFunc.Text = "Both Bands";
            this.bothBandLoCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // bothBandLoCalFuncSeparator
            // 
            this.bothBandLoCalFuncSeparator.Name = "bothBandLoCalFuncSeparator";
            this.bothBandLoCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // highBandLoCalFunc
            // 
            this.highBandLoCalFunc.ActiveItem = false;
            this.highBandLoCalFunc.AutoSize = false;
            this.highBandLoCalFunc.HasAssociatedTable = false;
            this.highBandLoCalFunc.Name = "highBandLoCalFunc";
            this.highBandLoCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.highBandLoCalFunc.ParamLabel = "High Band ";
            this.highBandLoCalFunc.RadioGroupName = null;
            this.highBandLoCalFunc.RadioSelected = false;
            this.highBandLoCalFunc.Rollover = false;
            this.highBandLoCalFunc.ShowChecked = false;
            this.highBandLoCalFunc.ShowHasSubMenu = false;
            this.highBandLoCalFunc.ShowRadio = true;
            this.highBandLoCalFunc.Size = new System.Drawing.Size(198, 58);
            this.highBandLoCalFunc.SubMenuName = null;
            this.highBandLoCalFunc.TableName = null;
            this.highBandLoCalFunc.Text = "High Band ";
            this.highBandLoCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // highBandLoCalFuncSeparator
            // 
            this.highBandLoCalFuncSeparator.Name = "highBandLoCalFuncSeparator";
            this.highBandLoCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // lowBandLoCalFunc
            // 
            this.lowBandLoCalFunc.ActiveItem = false;
            this.lowBandLoCalFunc.AutoSize = false;
            this.lowBandLoCalFunc.HasAssociatedTable = false;
            this.lowBandLoCalFunc.Name = "lowBandLoCalFunc";
            this.lowBandLoCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowBandLoCalFunc.ParamLabel = "Low Band ";
            this.lowBandLoCalFunc.RadioGroupName = null;
            this.lowBandLoCalFunc.RadioSelected = false;
            this.lowBandLoCalFunc.Rollover = false;
            this.lowBandLoCalFunc.ShowChecked = false;
            this.lowBandLoCalFunc.ShowHasSubMenu = false;
            this.lowBandLoCalFunc.ShowRadio = true;
            this.lowBandLoCalFunc.Size = new System.Drawing.Size(198, 58);
            this.lowBandLoCalFunc.SubMenuName = null;
            this.lowBandLoCalFunc.TableName = null;
            this.lowBandLoCalFunc.Text = "Low Band ";
            this.lowBandLoCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lowBandLoCalFuncSeparator
            // 
            this.lowBandLoCalFuncSeparator.Name = "lowBandLoCalFuncSeparator";
            this.lowBandLoCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modularBBLOCalFunc
            // 
            this.modularBBLOCalFunc.ActiveItem = false;
            this.modularBBLOCalFunc.AutoSize = false;
            this.modularBBLOCalFunc.HasAssociatedTable = false;
            this.modularBBLOCalFunc.Name = "modularBBLOCalFunc";
            this.modularBBLOCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modularBBLOCalFunc.ParamLabel = "Modular-BB LO Level Cal";
            this.modularBBLOCalFunc.RadioGroupName = null;
            this.modularBBLOCalFunc.RadioSelected = false;
            this.modularBBLOCalFunc.Rollover = false;
            this.modularBBLOCalFunc.ShowChecked = false;
            this.modularBBLOCalFunc.ShowHasSubMenu = false;
            this.modularBBLOCalFunc.ShowRadio = true;
            this.modularBBLOCalFunc.Size = new System.Drawing.Size(198, 58);
            this.modularBBLOCalFunc.SubMenuName = null;
            this.modularBBLOCalFunc.TableName = null;
            this.modularBBLOCalFunc.Text = "Modular-BB LO Level Cal";
            this.modularBBLOCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modularBBLOCalFuncSeparator
            // 
            this.modularBBLOCalFuncSeparator.Name = "modularBBLOCalFuncSeparator";
            this.modularBBLOCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // modularBBGrpSeparator
            // 
            this.modularBBGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modularBBGrpSeparator.Name = "modularBBGrpSeparator";
            this.modularBBGrpSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // LOLevelCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "LOLevelCalMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "LO Level Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
