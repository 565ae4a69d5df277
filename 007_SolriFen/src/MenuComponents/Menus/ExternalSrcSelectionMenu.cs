/*
 * Shows four radio items for external sources 1 to 4 in one radio group, with source 1 preselected
 * by the designer. The class adds no click handling or trace events of its own; SubscribeEvents
 * and updateLocalVariables only defer to the base menu.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.MenuComponents;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu for selecting one of the external sources.
    /// </summary>
    public class ExternalSrcSelectionMenu : BaseMenuControl
    {

        private SubRMenuItem src1Selection;
        private System.Windows.Forms.ToolStripSeparator src1SelectionSeparator;
        private SubRMenuItem src2Selection;
        private System.Windows.Forms.ToolStripSeparator src2SelectionSeparator;
        private SubRMenuItem src3Selection;
        private System.Windows.Forms.ToolStripSeparator src3SelectionSeparator;
        private SubRMenuItem src4Selection;
        private System.Windows.Forms.ToolStripSeparator src4SelectionSeparator;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ExternalSrcSelectionMenu()
        {
            InitializeComponent();
        }
        
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

 
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Only re-syncs on subscribe; there are no handlers here to detach on unsubscribe.
            if (subscribe) // event subscritions
            {
                updateLocalVariables();
            }
            else // event un-subscribe
            {
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items go in display order, each radio item followed by a separator, and all four share
        /// RadioGroupName ExtSrcSelectionGroup.
        /// </summary>
        private void InitializeComponent()
        {
            this.src1Selection = new SubRMenuItem();
            this.src1SelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src2Selection = new SubRMenuItem();
            this.src2SelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src3Selection = new SubRMenuItem();
            this.src3SelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src4Selection = new SubRMenuItem();
            this.src4SelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Select Ext. Src";
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.src1Selection,
            this.src1SelectionSeparator,
            this.src2Selection,
            this.src2SelectionSeparator,
            this.src3Selection,
            this.src3SelectionSeparator,
            this.src4Selection,
            this.src4SelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 298);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 570);
            //
            // src1Selection
            //
            this.src1Selection.ActiveItem = false;
            this.src1Selection.AutoSize = false;
            this.src1Selection.HasAssociatedTable = false;
            this.src1Selection.IsRadio = true;
            this.src1Selection.Name = "src1Selection";
            this.src1Selection.Overflow =
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src1Selection.ParamLabel = "Ext. Src 1";
            this.src1Selection.RadioGroupName = "ExtSrcSelectionGroup";
            this.src1Selection.RadioSelected = true;
            this.src1Selection.ShowChecked = false;
            this.src1Selection.ShowHasSubMenu = false;
            this.src1Selection.Size = new System.Drawing.Size(180, 65);
            this.src1Selection.SubMenuName = null;
            this.src1Selection.TableName = null;
            this.src1Selection.Text = "Ext. Src 1";
            this.src1Selection.TextDirection =
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // src1SelectionSeparator
            //
            this.src1SelectionSeparator.Name = "src1SelectionSeparator";
            this.src1SelectionSeparator.Size = new System.Drawing.Size(196, 6);
            //
            // src2Selection
            //
            this.src2Selection.ActiveItem = false;
            this.src2Selection.AutoSize = false;
            this.src2Selection.HasAssociatedTable = false;
            this.src2Selection.IsRadio = true;
            this.src2Selection.Name = "src2Selection";
            this.src2Selection.Overflow =
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src2Selection.ParamLabel = "Ext. Src 2";
            this.src2Selection.RadioGroupName = "ExtSrcSelectionGroup";
            this.src2Selection.RadioSelected = false;
            this.src2Selection.ShowChecked = false;
            this.src2Selection.ShowHasSubMenu = false;
            this.src2Selection.Size = new System.Drawing.Size(180, 65);
            this.src2Selection.SubMenuName = null;
            this.src2Selection.TableName = null;
            this.src2Selection.Text = "Ext. Src 2";
            this.src2Selection.TextDirection =
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // src2SelectionSeparator
            //
            this.src2SelectionSeparator.Name = "src2SelectionSeparator";
            this.src2SelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // src3Selection
            //
            this.src3Selection.ActiveItem = false;
            this.src3Selection.AutoSize = false;
            this.src3Selection.HasAssociatedTable = false;
            this.src3Selection.IsRadio = true;
            this.src3Selection.Name = "src3Selection";
            this.src3Selection.Overflow =
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src3Selection.ParamLabel = "Ext. Src 3";
            this.src3Selection.RadioGroupName = "ExtSrcSelectionGroup";
            this.src3Selection.RadioSelected = false;
            this.src3Selection.ShowChecked = false;
            this.src3Selection.ShowHasSubMenu = false;
            this.src3Selection.Size = new System.Drawing.Size(180, 65);
            this.src3Selection.SubMenuName = null;
            this.src3Selection.TableName = null;
            this.src3Selection.Text = "Ext. Src 3";
            this.src3Selection.TextDirection =
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // src3SelectionSeparator
            // 
            this.src3SelectionSeparator.Name = "src3SelectionSeparator";
            this.src3SelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // src4Selection
            //
            this.src4Selection.ActiveItem = false;
            this.src4Selection.AutoSize = false;
            this.src4Selection.HasAssociatedTable = false;
            this.src4Selection.IsRadio = true;
            this.src4Selection.Name = "src4Selection";
            this.src4Selection.Overflow =
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src4Selection.ParamLabel = "Ext. Src 4";
            this.src4Selection.RadioGroupName = "ExtSrcSelectionGroup";
            this.src4Selection.RadioSelected = false;
            this.src4Selection.ShowChecked = false;
            this.src4Selection.ShowHasSubMenu = false;
            this.src4Selection.Size = new System.Drawing.Size(180, 65);
            this.src4Selection.SubMenuName = null;
            this.src4Selection.TableName = null;
            this.src4Selection.Text = "Ext. Src 4";
            this.src4Selection.TextDirection =
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // src4SelectionSeparator
            // 
            this.src4SelectionSeparator.Name = "src4SelectionSeparator";
            this.src4SelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ExternalSrcSelectionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ExternalSrcSelectionMenu";
            this.Name = "ExternalSrcSelectionMenu"; 
            this.Size = new System.Drawing.Size(200, 646);
            this.Title = "Select Ext. Src";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
