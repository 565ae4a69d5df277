using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GUIEnum = SolriFen.GUIEnum;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    partial class RFCalModifyCalSetupMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lineTypeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calMethodSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editCalParamsFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.editCalParamsFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineTypeSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.calMethodSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.calMethodNoSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.lineTypeNoSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Cal Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calMethodNoSelection,
            this.calMethodSub,
            this.calMethodSubSeparator,
            this.lineTypeNoSelection,
            this.lineTypeSub,
            this.lineTypeSubSeparator,
            this.editCalParamsFunc,
            this.editCalParamsFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 325);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // lineTypeSubSeparator
            // 
            this.lineTypeSubSeparator.Name = "lineTypeSubSeparator";
            this.lineTypeSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // calMethodSubSeparator
            // 
            this.calMethodSubSeparator.Name = "calMethodSubSeparator";
            this.calMethodSubSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // editCalParamsFunc
            // 
            this.editCalParamsFunc.ActiveItem = false;
            this.editCalParamsFunc.AutoSize = false;
            this.editCalParamsFunc.HasAssociatedTable = false;
            this.editCalParamsFunc.Name = "editCalParamsFunc";
            this.editCalParamsFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.editCalParamsFunc.ParamLabel = "Edit Cal Params";
            this.editCalParamsFunc.RadioGroupName = null;
            this.editCalParamsFunc.RadioSelected = false;
            this.editCalParamsFunc.Rollover = false;
            this.editCalParamsFunc.ShowChecked = false;
            this.editCalParamsFunc.ShowHasSubMenu = false;
            this.editCalParamsFunc.ShowRadio = true;
            this.editCalParamsFunc.Size = new System.Drawing.Size(198, 58);
            this.editCalParamsFunc.SubMenuName = null;
            this.editCalParamsFunc.TableName = null;
            this.editCalParamsFunc.Text = "Edit Cal Params";
            this.editCalParamsFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.editCalParamsFunc.Click += new System.EventHandler(this.editCalParamsFunc_Click);
            // 
            // editCalParamsFuncSeparator
            // 
            this.editCalParamsFuncSeparator.Name = "editCalParamsFuncSeparator";
            this.editCalParamsFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lineTypeSub
            // 
            this.lineTypeSub.ActiveItem = false;
            this.lineTypeSub.AutoSize = false;
            this.lineTypeSub.HasAssociatedTable = false;
            this.lineTypeSub.Name = "lineTypeSub";
            this.lineTypeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeSub.ParamLabel = "Line Type";
            this.lineTypeSub.RadioGroupName = null;
            this.lineTypeSub.RadioSelected = false;
            this.lineTypeSub.Rollover = false;
            this.lineTypeSub.Selection = "Coaxial";
            this.lineTypeSub.ShowChecked = false;
            this.lineTypeSub.ShowHasSubMenu = true;
            this.lineTypeSub.ShowRadio = true;
            this.lineTypeSub.Size = new System.Drawing.Size(198, 58);
            this.lineTypeSub.SubMenuName = "RFCalLineTypeMenu";
            this.lineTypeSub.TableName = null;
            this.lineTypeSub.Text = "Line Type";
            this.lineTypeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calMethodSub
            // 
            this.calMethodSub.ActiveItem = false;
            this.calMethodSub.AutoSize = false;
            this.calMethodSub.HasAssociatedTable = false;
            this.calMethodSub.Name = "calMethodSub";
            this.calMethodSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calMethodSub.ParamLabel = "Cal Method";
            this.calMethodSub.RadioGroupName = null;
            this.calMethodSub.RadioSelected = false;
            this.calMethodSub.Rollover = false;
            this.calMethodSub.Selection = "Standard";
            this.calMethodSub.ShowChecked = false;
            this.calMethodSub.ShowHasSubMenu = true;
            this.calMethodSub.ShowRadio = true;
            this.calMethodSub.Size = new System.Drawing.Size(198, 58);
            this.calMethodSub.SubMenuName = "RFCalCalMethodMenu";
            this.calMethodSub.TableName = null;
            this.calMethodSub.Text = "Cal Method";
            this.calMethodSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calMethodNoSelection
            // 
            this.calMethodNoSelection.ActiveItem = false;
            this.calMethodNoSelection.AutoSize = false;
            this.calMethodNoSelection.HasAssociatedTable = false;
            this.calMethodNoSelection.Name = "calMethodNoSelection";
            this.calMethodNoSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calMethodNoSelection.ParamLabel = "Cal Method";
            this.calMethodNoSelection.RadioGroupName = null;
            this.calMethodNoSelection.RadioSelected = false;
            this.calMethodNoSelection.Rollover = false;
            this.calMethodNoSelection.Selection = "SOLT";
            this.calMethodNoSelection.ShowChecked = false;
            this.calMethodNoSelection.ShowHasSubMenu = false;
            this.calMethodNoSelection.ShowRadio = true;
            this.calMethodNoSelection.Size = new System.Drawing.Size(198, 58);
            this.calMethodNoSelection.SubMenuName = null;
            this.calMethodNoSelection.TableName = null;
            this.calMethodNoSelection.Text = "Cal Method";
            this.calMethodNoSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lineTypeNoSelection
            // 
            this.lineTypeNoSelection.ActiveItem = false;
            this.lineTypeNoSelection.AutoSize = false;
            this.lineTypeNoSelection.HasAssociatedTable = false;
            this.lineTypeNoSelection.Name = "lineTypeNoSelection";
            this.lineTypeNoSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineTypeNoSelection.ParamLabel = "Line Type";
            this.lineTypeNoSelection.RadioGroupName = null;
            this.lineTypeNoSelection.RadioSelected = false;
            this.lineTypeNoSelection.Rollover = false;
            this.lineTypeNoSelection.Selection = "Coaxial";
            this.lineTypeNoSelection.ShowChecked = false;
            this.lineTypeNoSelection.ShowHasSubMenu = false;
            this.lineTypeNoSelection.ShowRadio = true;
            this.lineTypeNoSelection.Size = new System.Drawing.Size(198, 58);
            this.lineTypeNoSelection.SubMenuName = null;
            this.lineTypeNoSelection.TableName = null;
            this.lineTypeNoSelection.Text = "Line Type";
            this.lineTypeNoSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RFCalModifyCalSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalModifyCalSetupMenu";
            this.Name = "RFCalModifyCalSetupMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Cal Setup";
            this.TypeOfMenu = GUIEnum.MenuType.RFCalPerform;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region private variables

        private ToolStripSeparator lineTypeSubSeparator;
        private ToolStripSeparator calMethodSubSeparator;
        private SubRMenuItem editCalParamsFunc;
        private ToolStripSeparator editCalParamsFuncSeparator;
        private SelectionRMenuItem lineTypeSub;
        private SelectionRMenuItem calMethodSub;
        private SelectionRMenuItem calMethodNoSelection;
        private SelectionRMenuItem lineTypeNoSelection;
        #endregion
    }
}
