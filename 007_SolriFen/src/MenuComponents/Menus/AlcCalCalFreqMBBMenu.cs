/*
 * Lets the user pick one of two hardware calibration bands from a radio group and stores the
 * choice in the inherited FreqRange. When events are subscribed, updateLocalVariables copies
 * FreqRange onto the radio buttons. A click maps the item name back to a band, sets SendCommit and
 * returns to the previous menu.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using AC_MiddleTier;
    using AC_MiddleTierPublic;

    public class AlcCalCalFreqMBBMenu : BaseALCMBBCal
    {
        private SubRMenuItem band1Func;
        private ToolStripSeparator band1FuncSeparator;
        private SubRMenuItem band2Func;
        private ToolStripSeparator band2FuncSeparator;

        private System.ComponentModel.IContainer components = null;
        
        public AlcCalCalFreqMBBMenu()
        {
            InitializeComponent();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The radio state is refreshed only on subscribe, not on unsubscribe, so the buttons
            // reflect FreqRange whenever events are attached.
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        /// <summary>
        /// Maps the clicked item's Name to a band: band1Func gives Band_0, band2Func gives Band_1,
        /// and any other name falls to Band_2. The finally block commits and leaves the menu even
        /// if the assignment throws.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {

            string itemName = item.Name;

            try
            {
                switch (itemName)
                {
                    case "band1Func":
                        FreqRange = MTEnum.HardwareCalBand.Band_0;
                        break;
                    case "band2Func":
                        FreqRange = MTEnum.HardwareCalBand.Band_1;
                        break;
                    default:
                        FreqRange = MTEnum.HardwareCalBand.Band_2;
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
                ReturnToPrevMenu();

            }
        }

        protected override void updateLocalVariables()
        {
            updateCalFreqSelection();
        }

        private void updateCalFreqSelection()
        {
            // Band_0 selects band1Func and Band_1 selects band2Func. Every other value, Band_2
            // included, selects band1Func, so one of the two buttons is marked for any FreqRange.
            switch (FreqRange)
            {
                case MTEnum.HardwareCalBand.Band_0:
                    band1Func.RadioSelected = true;
                    break;
                case MTEnum.HardwareCalBand.Band_1:
                    band2Func.RadioSelected = true;
                    break;
                default:
                    band1Func.RadioSelected = true;
                    break;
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

        #region COMPONENT DESIGNER GENERATED CODE
        private void InitializeComponent()
        {
            this.band1Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.band1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.band2Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.band2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Cal Frequency";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.band1Func,
            this.band1FuncSeparator,
            this.band2Func,
            this.band2FuncSeparator});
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
            // band1Func
            // 
            this.band1Func.ActiveItem = false;
            this.band1Func.AutoSize = false;
            this.band1Func.HasAssociatedTable = false;
            this.band1Func.IsRadio = true;
            this.band1Func.Name = "band1Func";
            this.band1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.band1Func.ParamLabel = "Bnd 1:60G-70GHz";
            this.band1Func.RadioGroupName = "calFreqGroup";
            this.band1Func.RadioSelected = true;
            this.band1Func.Rollover = false;
            this.band1Func.ShowChecked = false;
            this.band1Func.ShowHasSubMenu = false;
            this.band1Func.ShowRadio = true;
            this.band1Func.Size = new System.Drawing.Size(198, 58);
            this.band1Func.SubMenuName = null;
            this.band1Func.TableName = null;
            this.band1Func.Text = "Bnd 1:60G-70GHz";
            this.band1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // band1FuncSeparator
            // 
            this.band1FuncSeparator.Name = "band1FuncSeparator";
            this.band1FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // band2Func
            // 
            this.band2Func.ActiveItem = false;
            this.band2Func.AutoSize = false;
            this.band2Func.HasAssociatedTable = false;
            this.band2Func.IsRadio = true;
            this.band2Func.Name = "band2Func";
            this.band2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.band2Func.ParamLabel = "Bnd 2:70G-110GHz";
            this.band2Func.RadioGroupName = "calFreqGroup";
            this.band2Func.RadioSelected = false;
            this.band2Func.Rollover = false;
            this.band2Func.ShowChecked = false;
            this.band2Func.ShowHasSubMenu = false;
            this.band2Func.ShowRadio = true;
            this.band2Func.Size = new System.Drawing.Size(198, 58);
            this.band2Func.SubMenuName = null;
            this.band2Func.TableName = null;
            this.band2Func.Text = "Bnd 2:70G-110GHz";
            this.band2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // band2FuncSeparator
            // 
            this.band2FuncSeparator.Name = "band2FuncSeparator";
            this.band2FuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // AlcCalCalFreqMBBMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AlcCalCalFreqMBBMenu";
            this.Name = "AlcCalCalFreqMBBMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Cal Frequency";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
