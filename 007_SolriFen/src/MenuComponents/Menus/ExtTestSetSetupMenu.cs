/*
 * Defines the external test set setup menu as a BaseMenuControl built entirely by
 * InitializeComponent, with no handlers of its own. It holds a State toggle that starts at
 * Inactive and can switch to Active, and a Display Config. item, each followed by a separator.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.MenuComponents.Menus
{
    public class ExtTestSetSetupMenu : BaseMenuControl
    {
        public ExtTestSetSetupMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container only on Dispose(true), then lets the base control
        /// release its own resources.
        /// </summary>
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
            this.stateTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.stateTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.testSetConfig = new SolriFen.MenuComponents.SubRMenuItem();
            this.testSetConfigSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ext. Test Set";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateTO,
            this.stateTOSeparator,
            this.testSetConfig,
            this.testSetConfigSeparator});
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
            // stateTO
            // 
            this.stateTO.ActiveItem = false;
            this.stateTO.AutoSize = false;
            this.stateTO.HasAssociatedTable = false;
            this.stateTO.Name = "stateTO";
            this.stateTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.stateTO.ParamLabel = "State[Active/Inactive]";
            this.stateTO.RadioGroupName = null;
            this.stateTO.RadioSelected = false;
            this.stateTO.Rollover = false;
            this.stateTO.ShowChecked = false;
            this.stateTO.ShowHasSubMenu = false;
            this.stateTO.ShowRadio = true;
            this.stateTO.Size = new System.Drawing.Size(198, 58);
            this.stateTO.SubMenuName = null;
            this.stateTO.TableName = null;
            this.stateTO.Text = "State[Active/Inactive]";
            this.stateTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.stateTO.ToggleSel1 = "Inactive";
            this.stateTO.ToggleSel2 = "Active";
            this.stateTO.ToggleType = SolriFen.GUIEnum.ToggleType.ActiveInactive;
            this.stateTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            // 
            // stateTOSeparator
            // 
            this.stateTOSeparator.Name = "stateTOSeparator";
            this.stateTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // testSetConfig
            // 
            this.testSetConfig.ActiveItem = false;
            this.testSetConfig.AutoSize = false;
            this.testSetConfig.HasAssociatedTable = false;
            this.testSetConfig.Name = "testSetConfig";
            this.testSetConfig.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testSetConfig.ParamLabel = "Display Config.";
            this.testSetConfig.RadioGroupName = null;
            this.testSetConfig.RadioSelected = false;
            this.testSetConfig.Rollover = false;
            this.testSetConfig.ShowChecked = false;
            this.testSetConfig.ShowHasSubMenu = false;
            this.testSetConfig.ShowRadio = true;
            this.testSetConfig.Size = new System.Drawing.Size(198, 58);
            this.testSetConfig.SubMenuName = null;
            this.testSetConfig.TableName = null;
            this.testSetConfig.Text = "Display Config.";
            this.testSetConfig.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // testSetConfigSeparator
            // 
            this.testSetConfigSeparator.Name = "testSetConfigSeparator";
            this.testSetConfigSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ExtTestSetSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ExtTestSetSetupMenu";
            this.Name = "ExtTestSetSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Ext. Test Set";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private ToggleRMenuItem stateTO;
        private ToolStripSeparator stateTOSeparator;
        private SubRMenuItem testSetConfig;
        private ToolStripSeparator testSetConfigSeparator;
        private System.ComponentModel.IContainer components = null;
    }
}
