/*
 * Lays out a Manual Cal menu with three items: Existing Cal Setup, plus Perform Cal and Cal Kit.
 * The last two show a submenu marker and name RFCalPerformCalMenu and CalKitMenu as their
 * submenus. The class adds no click handling of its own, and its refresh hook is empty, so it
 * keeps no local state in sync.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public class RFCalManualCalMenu : BaseMenuControl
    {
        public RFCalManualCalMenu()
        {
            InitializeComponent();
        }

        protected override void updateLocalVariables()
        {

        }

        /// <summary>
        /// Base subscription runs first. On subscribe the empty updateLocalVariables is then
        /// called, so any state sync added there runs each time events are subscribed.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                updateLocalVariables();
            }
            else
            {
            }
        }
        #region Dispose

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
        #endregion Dispose
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.existingCalSetupFunc = new SubRMenuItem();
            this.existingCalSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performCalSub = new SubRMenuItem();
            this.performCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calKitSub = new SubRMenuItem();
            this.calKitSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Manual Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.existingCalSetupFunc,
            this.existingCalSetupFuncSeparator,
            this.performCalSub,
            this.performCalSubSeparator,
            this.calKitSub,
            this.calKitSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 224);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // existingCalSetupFunc
            // 
            this.existingCalSetupFunc.ActiveItem = false;
            this.existingCalSetupFunc.AutoSize = false;
            this.existingCalSetupFunc.HasAssociatedTable = false;
            this.existingCalSetupFunc.Name = "existingCalSetupFunc";
            this.existingCalSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.existingCalSetupFunc.ParamLabel = "Existing Cal Setup";
            this.existingCalSetupFunc.RadioGroupName = null;
            this.existingCalSetupFunc.RadioSelected = false;
            this.existingCalSetupFunc.ShowChecked = false;
            this.existingCalSetupFunc.ShowHasSubMenu = false;
            this.existingCalSetupFunc.Size = new System.Drawing.Size(180, 65);
            this.existingCalSetupFunc.SubMenuName = null;
            this.existingCalSetupFunc.TableName = null;
            this.existingCalSetupFunc.Text = "Existing Cal Setup";
            this.existingCalSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.existingCalSetupFunc.ToolTipText = "Display existing cal setup";
            // 
            // existingCalSetupFuncSeparator
            // 
            this.existingCalSetupFuncSeparator.Name = "existingCalSetupFuncSeparator";
            this.existingCalSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // performCalSub
            // 
            this.performCalSub.ActiveItem = false;
            this.performCalSub.AutoSize = false;
            this.performCalSub.HasAssociatedTable = false;
            this.performCalSub.Name = "performCalSub";
            this.performCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performCalSub.ParamLabel = "Perform Cal";
            this.performCalSub.RadioGroupName = null;
            this.performCalSub.RadioSelected = false;
            this.performCalSub.ShowChecked = false;
            this.performCalSub.ShowHasSubMenu = true;
            this.performCalSub.Size = new System.Drawing.Size(180, 65);
            this.performCalSub.SubMenuName = "RFCalPerformCalMenu";
            this.performCalSub.TableName = null;
            this.performCalSub.Text = "Perform Cal";
            this.performCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.performCalSub.ToolTipText = "Perform cal";
            // 
            // performCalSubSeparator
            // 
            this.performCalSubSeparator.Name = "performCalSubSeparator";
            this.performCalSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calKitSub
            // 
            this.calKitSub.ActiveItem = false;
            this.calKitSub.AutoSize = false;
            this.calKitSub.HasAssociatedTable = false;
            this.calKitSub.Name = "calKitSub";
            this.calKitSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calKitSub.ParamLabel = "Cal Kit";
            this.calKitSub.RadioGroupName = null;
            this.calKitSub.RadioSelected = false;
            this.calKitSub.ShowChecked = false;
            this.calKitSub.ShowHasSubMenu = true;
            this.calKitSub.Size = new System.Drawing.Size(180, 65);
            this.calKitSub.SubMenuName = "CalKitMenu";
            this.calKitSub.TableName = null;
            this.calKitSub.Text = "Cal Kit";
            this.calKitSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.calKitSub.ToolTipText = "Cal kit setup";
            // 
            // calKitSubSeparator
            // 
            this.calKitSubSeparator.Name = "calKitSubSeparator";
            this.calKitSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalManualCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalManualCalMenu";
            this.Name = "RFCalManualCalMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Manual Cal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private SubRMenuItem existingCalSetupFunc;
        private System.Windows.Forms.ToolStripSeparator existingCalSetupFuncSeparator;
        private SubRMenuItem performCalSub;
        private System.Windows.Forms.ToolStripSeparator performCalSubSeparator;
        private SubRMenuItem calKitSub;
        private System.Windows.Forms.ToolStripSeparator calKitSubSeparator;
    }
}
