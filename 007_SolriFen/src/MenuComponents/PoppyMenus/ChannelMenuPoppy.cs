/*
 * Extends the channel menu with a Reconfigure item. InitializeComponent runs the base setup, then
 * clears the strip and refills it with the inherited items followed by the new item and its
 * separator. Clicking the item switches the table dialog controller to the channel reconfigure
 * dialog; any exception is logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.MenuComponents.Menus;

using SolriFen.Events;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.PoppyMenus {
    /// <summary>
    /// Summary description for ChannelMenu.
    /// </summary>
    public class ChannelMenuPoppy : ChannelMenu {
        /// <summary>Sub menu item</summary>
        protected SubRMenuItem chanReconfigFunc;
        /// <summary>Separator</summary>
        protected ToolStripSeparator chanReconfigFuncSeparator;

        
        public ChannelMenuPoppy() {

        }

        private void chanReconfigFunc_Click(object sender, EventArgs e) {

            try {
                TableDialogController.ChangeDialog("ChannelReconfigDialog");
            }
            catch (Exception ex) {
                WriteErrorToEventLog("Exception caught in chanReconfigFunc_Click.", ex);
            }
        }

        protected override void InitializeComponent() {

            base.InitializeComponent();

            this.chanReconfigFunc = new SubRMenuItem();
            this.chanReconfigFuncSeparator = new ToolStripSeparator();

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.NoteFor100KGrpBox.SuspendLayout();
            this.SuspendLayout();

            this.rMenuStrip.Items.Clear();
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {chanMaxFunc, 
                                                      chanMaxFuncSeparator,
                                                      chanNextFunc, 
                                                      chanNextFuncSeparator,
                                                      chanPreviousFunc,
                                                      chanPreviousFuncSeparator,
                                                      layoutGrpSeparator,
                                                      allocateChanSub,
                                                      allocateChanSubSeparator,
                                                      chanReconfigFunc,
                                                      chanReconfigFuncSeparator }); 


                // chanReconfigFunc
                // 
                this.chanReconfigFunc.ActiveItem = false;
                this.chanReconfigFunc.AutoSize = false;
                this.chanReconfigFunc.HasAssociatedTable = false;
                this.chanReconfigFunc.Name = "chanReconfigFunc";
                this.chanReconfigFunc.Overflow = ToolStripItemOverflow.Never;
                this.chanReconfigFunc.ParamLabel = "Reconfigure";
                this.chanReconfigFunc.RadioGroupName = null;
                this.chanReconfigFunc.RadioSelected = false;
                this.chanReconfigFunc.Rollover = false;
                this.chanReconfigFunc.ShowChecked = false;
                this.chanReconfigFunc.ShowHasSubMenu = false;
                this.chanReconfigFunc.ShowRadio = true;
                this.chanReconfigFunc.Size = new System.Drawing.Size(198, 58);
                this.chanReconfigFunc.SubMenuName = null;
                this.chanReconfigFunc.TableName = null;
                this.chanReconfigFunc.Text = "Reconfigure";
                this.chanReconfigFunc.TextDirection = ToolStripTextDirection.Horizontal;
                this.chanReconfigFunc.Click += new System.EventHandler(this.chanReconfigFunc_Click);
                // 
                // chanReconfigFuncSeparator
                // 
                this.chanReconfigFuncSeparator.Name = "chanReconfigFuncSeparator";
                this.chanReconfigFuncSeparator.Size = new System.Drawing.Size(179, 6);


                // ChannelMenu
                //
                this.MenuName = "ChannelMenuPoppy";
                this.Name = "ChannelMenuPoppy";

                this.rMenuStrip.ResumeLayout(false);
                this.scrollablePanel1.ResumeLayout(false);
                this.scrollablePanel1.PerformLayout();
                this.NoteFor100KGrpBox.ResumeLayout(false);
                this.NoteFor100KGrpBox.PerformLayout();
                this.ResumeLayout(false);
        }

    }

}
