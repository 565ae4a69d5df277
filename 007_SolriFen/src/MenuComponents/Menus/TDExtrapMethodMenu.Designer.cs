using System.Windows.Forms;
using System.Drawing;

namespace SolriFen.MenuComponents.Menus
{
    partial class TDExtrapMethodMenu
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
            this.methodLabel = new System.Windows.Forms.ToolStripLabel();
            this.methodLabelSeparator = new ToolStripSeparator();
            this.magPhaseSelection = new SubRMenuItem();
            this.magPhaseSelectionSeparator = new ToolStripSeparator();
            this.phaseOnlySelection = new SubRMenuItem();
            this.phaseOnlySelectionSeparator = new ToolStripSeparator();
            this.userDefinedSelection = new SubRMenuItem();
            this.userDefinedSelectionSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Extrapolation";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[]{this.methodLabel,
                                                               this.methodLabelSeparator,
                                                               this.magPhaseSelection,
                                                               this.magPhaseSelectionSeparator,                                           
                                                               this.phaseOnlySelection,
                                                               this.phaseOnlySelectionSeparator,
                                                               this.userDefinedSelection,
                                                               this.userDefinedSelectionSeparator});

            this.rMenuStrip.Size = new System.Drawing.Size(198, 231);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);

            // 
            // methodLabel
            // 
            this.methodLabel.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((System.Byte)(0)));
            this.methodLabel.ForeColor = System.Drawing.Color.Blue;
            this.methodLabel.Name = "methodLabel";
            this.methodLabel.Size = new System.Drawing.Size(196, 19);
            this.methodLabel.Text = "----Method----";
            // 
            // methodLabelSeparator
            // 
            this.methodLabelSeparator.Name = "methodLabelSeparator";
            this.methodLabelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // magPhaseSelection
            //
            this.magPhaseSelection.ActiveItem = false;
            this.magPhaseSelection.AutoSize = false;
            this.magPhaseSelection.HasAssociatedTable = false;
            this.magPhaseSelection.IsRadio = true;
            this.magPhaseSelection.Name = "magPhaseSelection";
            this.magPhaseSelection.Overflow = ToolStripItemOverflow.Never;
            this.magPhaseSelection.ParamLabel = "Log Mag && Phase";
            this.magPhaseSelection.RadioGroupName = "methodGrp";
            this.magPhaseSelection.RadioSelected = false;
            this.magPhaseSelection.Rollover = false;
            this.magPhaseSelection.ShowChecked = false;
            this.magPhaseSelection.ShowHasSubMenu = false;
            this.magPhaseSelection.Size = new System.Drawing.Size(198, 58);
            this.magPhaseSelection.SubMenuName = null;
            this.magPhaseSelection.TableName = null;
            this.magPhaseSelection.Text = "Log Mag && Phase";
            this.magPhaseSelection.TextDirection = ToolStripTextDirection.Horizontal;

            // 
            // magPhaseSelectionSeparator
            //
            this.magPhaseSelectionSeparator.Name = "magPhaseSelectionSeparator";
            this.magPhaseSelectionSeparator.Size = new System.Drawing.Size(196, 6);

            // 
            // phaseOnlySelection
            // 
            this.phaseOnlySelection.ActiveItem = false;
            this.phaseOnlySelection.AutoSize = false;
            this.phaseOnlySelection.HasAssociatedTable = false;
            this.phaseOnlySelection.IsRadio = true;
            this.phaseOnlySelection.Name = "phaseOnlySelection";
            this.phaseOnlySelection.Overflow = ToolStripItemOverflow.Never;
            this.phaseOnlySelection.ParamLabel = "Phase Only";
            this.phaseOnlySelection.RadioGroupName = "methodGrp";
            this.phaseOnlySelection.RadioSelected = true;
            this.phaseOnlySelection.Rollover = false;
            this.phaseOnlySelection.ShowChecked = false;
            this.phaseOnlySelection.ShowHasSubMenu = false;
            this.phaseOnlySelection.Size = new System.Drawing.Size(198, 58);
            this.phaseOnlySelection.SubMenuName = null;
            this.phaseOnlySelection.TableName = null;
            this.phaseOnlySelection.Text = "Phase Only";
            this.phaseOnlySelection.TextDirection = ToolStripTextDirection.Horizontal;

            // 
            // phaseOnlySelectionSeparator
            // 
            this.phaseOnlySelectionSeparator.Name = "phaseOnlySelectionSeparator";
            this.phaseOnlySelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // userDefinedSelection
            // 
            this.userDefinedSelection.ActiveItem = false;
            this.userDefinedSelection.AutoSize = false;
            this.userDefinedSelection.HasAssociatedTable = false;
            this.userDefinedSelection.IsRadio = true;
            this.userDefinedSelection.Name = "userDefinedSelection";
            this.userDefinedSelection.Overflow = ToolStripItemOverflow.Never;
            this.userDefinedSelection.ParamLabel = "User-defined";
            this.userDefinedSelection.RadioGroupName = "methodGrp";
            this.userDefinedSelection.RadioSelected = false;
            this.userDefinedSelection.Rollover = false;
            this.userDefinedSelection.ShowChecked = false;
            this.userDefinedSelection.ShowHasSubMenu = false;
            this.userDefinedSelection.Size = new System.Drawing.Size(198, 58);
            this.userDefinedSelection.SubMenuName = null;
            this.userDefinedSelection.TableName = null;
            this.userDefinedSelection.Text = "User-defined";
            this.userDefinedSelection.TextDirection = ToolStripTextDirection.Horizontal;

            // 
            // userDefinedSelectionSeparator
            // 
            this.userDefinedSelectionSeparator.Name = "userDefinedSelectionSeparator";
            this.userDefinedSelectionSeparator.Size = new System.Drawing.Size(196, 6);

            // 
            // TDExtrapMethodMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDExtrapMethodMenu";
            this.Name = "TDExtrapMethodMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Extrapolation";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToolStripLabel methodLabel;
        private ToolStripSeparator methodLabelSeparator;
        private SubRMenuItem magPhaseSelection;
        private ToolStripSeparator magPhaseSelectionSeparator;
        private SubRMenuItem phaseOnlySelection;
        private ToolStripSeparator phaseOnlySelectionSeparator;
        private SubRMenuItem userDefinedSelection;
        private ToolStripSeparator userDefinedSelectionSeparator;
    }
}
