/*
 * Shows a "Cal Step" radio menu that picks which part of the ALC calibration runs, stored in the
 * CalStep property inherited from BaseALCCal. When the menu subscribes, the item matching the
 * current CalStep is selected, and the ALC offset item is enabled only in Band2. A click maps the
 * item to a CalStep value, then sets SendCommit and returns to the previous menu. Three of the
 * five "CalPhase" radio items (shaper DAC, power level, level power) are created disabled, and no
 * click case names them.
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
    public class AlcCalCalPhaseMenu : BaseALCCal
    {
        private SubRMenuItem shaperDACCalFunc;
        private System.Windows.Forms.ToolStripSeparator shaperDACCalFuncSeparator;
        private SubRMenuItem powerLevelCalFunc;
        private System.Windows.Forms.ToolStripSeparator powerLevelCalFuncSeparator;
        private SubRMenuItem levelPowerCalFunc;
        private System.Windows.Forms.ToolStripSeparator levelPowerCalFuncSeparator;
        private SubRMenuItem allPhasesFunc;
        private System.Windows.Forms.ToolStripSeparator allPhasesFuncSeparator;
        private SubRMenuItem alcOffsetCalFunc;
        private System.Windows.Forms.ToolStripSeparator alcOffsetCalFuncSeparator;
        private System.ComponentModel.IContainer components = null;

        public AlcCalCalPhaseMenu()
            : base()
        {
            InitializeComponent();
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
        /// Only "alcOffsetCalFunc" yields ALCOffset; any other name, including the three disabled
        /// items, falls to AllSubCalOnly. The finally block runs whether or not the switch throws,
        /// so every click sets SendCommit and leaves the menu.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;

            try
            {
                switch (itemName)
                {
                    case "alcOffsetCalFunc":
                        CalStep = MTEnum.ALCPartialType.ALCOffset;
                        break;
                    case "allPhasesFunc":
                        CalStep = MTEnum.ALCPartialType.AllSubCalOnly;
                        break;
                    default:
                        CalStep = MTEnum.ALCPartialType.AllSubCalOnly;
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
            updateCalPhaseSelection();
          
           
        }
        /// <summary>
        /// Any CalStep other than ALCOffset shows the all sub cals item as selected. The offset
        /// item's Enabled state is recomputed on every call: for example, Band2 enables it, and
        /// Band1 or any other band disables it.
        /// </summary>
        private void updateCalPhaseSelection() 
        {
            switch (CalStep)
            {
                    
                case MTEnum.ALCPartialType.AllSubCalOnly:
                    allPhasesFunc.RadioSelected = true;
                    break;
                case MTEnum.ALCPartialType.ALCOffset:
                    alcOffsetCalFunc.RadioSelected = true;
                    break;
                default:
                    allPhasesFunc.RadioSelected = true;
                    break;
            }
            if (FreqRange == MTEnum.HardwareCalBand.Band2)
            {
                alcOffsetCalFunc.Enabled = true;
            }
            else
            {
                alcOffsetCalFunc.Enabled = false;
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
        /// The AddRange order sets the display order: all sub cals and ALC offset come first, then
        /// the three items whose Enabled is set to false here.
        /// </summary>
        private void InitializeComponent()
        {
            this.shaperDACCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.shaperDACCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.powerLevelCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.powerLevelCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.levelPowerCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.levelPowerCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.allPhasesFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.allPhasesFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.alcOffsetCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.alcOffsetCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Cal Step";
            this.menuTitleStrip.Size = new System.Drawing.Size(186, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allPhasesFunc,
            this.allPhasesFuncSeparator,
            this.alcOffsetCalFunc,
            this.alcOffsetCalFuncSeparator,
            this.shaperDACCalFunc,
            this.shaperDACCalFuncSeparator,
            this.powerLevelCalFunc,
            this.powerLevelCalFuncSeparator,
            this.levelPowerCalFunc,
            this.levelPowerCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(186, 337);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(186, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(186, 562);
            // 
            // shaperDACCalFunc
            // 
            this.shaperDACCalFunc.ActiveItem = false;
            this.shaperDACCalFunc.AutoSize = false;
            this.shaperDACCalFunc.Enabled = false;
            this.shaperDACCalFunc.HasAssociatedTable = false;
            this.shaperDACCalFunc.IsRadio = true;
            this.shaperDACCalFunc.Name = "shaperDACCalFunc";
            this.shaperDACCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.shaperDACCalFunc.ParamLabel = "Shaper DAC Cal";
            this.shaperDACCalFunc.RadioGroupName = "CalPhase";
            this.shaperDACCalFunc.RadioSelected = false;
            this.shaperDACCalFunc.ShowChecked = false;
            this.shaperDACCalFunc.ShowHasSubMenu = false;
            this.shaperDACCalFunc.Size = new System.Drawing.Size(198, 58);
            this.shaperDACCalFunc.SubMenuName = null;
            this.shaperDACCalFunc.TableName = null;
            this.shaperDACCalFunc.Text = "Shaper DAC Cal";
            this.shaperDACCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // shaperDACCalFuncSeparator
            // 
            this.shaperDACCalFuncSeparator.Name = "shaperDACCalFuncSeparator";
            this.shaperDACCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // powerLevelCalFunc
            // 
            this.powerLevelCalFunc.ActiveItem = false;
            this.powerLevelCalFunc.AutoSize = false;
            this.powerLevelCalFunc.Enabled = false;
            this.powerLevelCalFunc.HasAssociatedTable = false;
            this.powerLevelCalFunc.IsRadio = true;
            this.powerLevelCalFunc.Name = "powerLevelCalFunc";
            this.powerLevelCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.powerLevelCalFunc.ParamLabel = "Power Level Cal";
            this.powerLevelCalFunc.RadioGroupName = "CalPhase";
            this.powerLevelCalFunc.RadioSelected = false;
            this.powerLevelCalFunc.ShowChecked = false;
            this.powerLevelCalFunc.ShowHasSubMenu = false;
            this.powerLevelCalFunc.Size = new System.Drawing.Size(198, 58);
            this.powerLevelCalFunc.SubMenuName = null;
            this.powerLevelCalFunc.TableName = null;
            this.powerLevelCalFunc.Text = "Power Level Cal";
            this.powerLevelCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerLevelCalFuncSeparator
            // 
            this.powerLevelCalFuncSeparator.Name = "powerLevelCalFuncSeparator";
            this.powerLevelCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // levelPowerCalFunc
            // 
            this.levelPowerCalFunc.ActiveItem = false;
            this.levelPowerCalFunc.AutoSize = false;
            this.levelPowerCalFunc.Enabled = false;
            this.levelPowerCalFunc.HasAssociatedTable = false;
            this.levelPowerCalFunc.IsRadio = true;
            this.levelPowerCalFunc.Name = "levelPowerCalFunc";
            this.levelPowerCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.levelPowerCalFunc.ParamLabel = "Level Power Cal";
            this.levelPowerCalFunc.RadioGroupName = "CalPhase";
            this.levelPowerCalFunc.RadioSelected = false;
            this.levelPowerCalFunc.ShowChecked = false;
            this.levelPowerCalFunc.ShowHasSubMenu = false;
            this.levelPowerCalFunc.Size = new System.Drawing.Size(198, 58);
            this.levelPowerCalFunc.SubMenuName = null;
            this.levelPowerCalFunc.TableName = null;
            this.levelPowerCalFunc.Text = "Level Power Cal";
            this.levelPowerCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // levelPowerCalFuncSeparator
            // 
            this.levelPowerCalFuncSeparator.Name = "levelPowerCalFuncSeparator";
            this.levelPowerCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // allPhasesFunc
            // 
            this.allPhasesFunc.ActiveItem = false;
            this.allPhasesFunc.AutoSize = false;
            this.allPhasesFunc.HasAssociatedTable = false;
            this.allPhasesFunc.IsRadio = true;
            this.allPhasesFunc.Name = "allPhasesFunc";
            this.allPhasesFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allPhasesFunc.ParamLabel = "All Sub Cals";
            this.allPhasesFunc.RadioGroupName = "CalPhase";
            this.allPhasesFunc.RadioSelected = true;
            this.allPhasesFunc.ShowChecked = false;
            this.allPhasesFunc.ShowHasSubMenu = false;
            this.allPhasesFunc.Size = new System.Drawing.Size(198, 58);
            this.allPhasesFunc.SubMenuName = null;
            this.allPhasesFunc.TableName = null;
            this.allPhasesFunc.Text = "All Sub Cals";
            this.allPhasesFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // allPhasesFuncSeparator
            // 
            this.allPhasesFuncSeparator.Name = "allPhasesFuncSeparator";
            this.allPhasesFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // alcOffsetCalFunc
            // 
            this.alcOffsetCalFunc.ActiveItem = false;
            this.alcOffsetCalFunc.AutoSize = false;
            this.alcOffsetCalFunc.HasAssociatedTable = false;
            this.alcOffsetCalFunc.IsRadio = true;
            this.alcOffsetCalFunc.Name = "alcOffsetCalFunc";
            this.alcOffsetCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.alcOffsetCalFunc.ParamLabel = "ALC Offset Cal";
            this.alcOffsetCalFunc.RadioGroupName = "CalPhase";
            this.alcOffsetCalFunc.RadioSelected = false;
            this.alcOffsetCalFunc.ShowChecked = false;
            this.alcOffsetCalFunc.ShowHasSubMenu = false;
            this.alcOffsetCalFunc.Size = new System.Drawing.Size(198, 58);
            this.alcOffsetCalFunc.SubMenuName = null;
            this.alcOffsetCalFunc.TableName = null;
            this.alcOffsetCalFunc.Text = "ALC Offset Cal";
            this.alcOffsetCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // alcOffsetCalFuncSeparator
            // 
            this.alcOffsetCalFuncSeparator.Name = "alcOffsetCalFuncSeparator";
            this.alcOffsetCalFuncSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // AlcCalCalPhaseMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "AlcCalCalPhaseMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Cal Step";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
