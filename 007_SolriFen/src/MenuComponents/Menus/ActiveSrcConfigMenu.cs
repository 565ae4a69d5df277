/*
 * Presents four radio items for choosing the active channel's dual drive port pair and keeps them
 * in step with the channel. A click on a radio item writes the matching DualDrivePorts value to
 * ActiveChannel, then flags a commit and returns to the previous menu. Other clicks go to the base
 * menu. When events are subscribed, the radio selection is refreshed from the channel's current
 * setting.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AC_MiddleTierPublic;

    /// <summary>
    /// A menu that takes up the entire left-side menu area. Use the component designer to layout the menu.
    /// </summary>
    public class ActiveSrcConfigMenu : BaseMenuControl
    {
        /// <summary>
        /// Radio items share the group name DrivingPorts and appear in the strip as 1-3, 2-4, 2-3,
        /// 1-4, with a separator after each of the first three.
        /// </summary>
        private ToolStripSeparator DrivingPorts13Separator;
        private SubRMenuItem DrivingPorts13;
        private SubRMenuItem DrivingPorts24;
        private SubRMenuItem DrivingPorts23;
        private ToolStripSeparator DrivingPorts24Separator;
        private ToolStripSeparator DrivingPorts23Separator;
        private SubRMenuItem DrivingPorts14;

        private IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActiveSrcConfigMenu()
        {
            // Builds the items and marks 1-3 as the selected radio by default, before any channel
            // value is read.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the menu item for the Dual Drive Ports selection.
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Radio Button
            if (item is SubRMenuItem && item.IsRadio)
            {
                // Any exception from setting the channel is logged and rethrown, but the finally
                // block still sets the commit flag and returns to the previous menu.
                try
                {
                    // Dispatch relies on item names matching the Name values set in
                    // InitializeComponent; a renamed item would fall into the default branch and
                    // set P1P2.
                    switch (item.Name)
                    {
                        case "DrivingPorts13":
                            {
                                DrivingPorts13.RadioSelected = true;
                                ActiveChannel.DualDrivingPorts = MTEnum.DualDrivePorts.P1P3;
                                break;
                            }
                        case "DrivingPorts24":
                            {
                                DrivingPorts24.RadioSelected = true;
                                ActiveChannel.DualDrivingPorts = MTEnum.DualDrivePorts.P2P4;
                                break;
                            }
                        case "DrivingPorts23":
                            {
                                DrivingPorts23.RadioSelected = true;
                                ActiveChannel.DualDrivingPorts = MTEnum.DualDrivePorts.P2P3;
                                break;
                            }
                        case "DrivingPorts14":
                            {
                                DrivingPorts14.RadioSelected = true;
                                ActiveChannel.DualDrivingPorts = MTEnum.DualDrivePorts.P1P4;
                                break;
                            }
                        default:
                            {
                                ActiveChannel.DualDrivingPorts = MTEnum.DualDrivePorts.P1P2;
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Error in HandleSubClick - Trying to set Dual Drive Ports", ex);
                    throw;
                }
                finally
                {
                    SendCommit = true;
                    ReturnToPrevMenu();

                }
            }
            else
            {
                // Non-radio items, and items that are not SubRMenuItem, get the base menu's
                // handling.
                base.HandleSubClick(item);
            }
        }

        /// <summary>
        /// Reads the channel's current DualDrivingPorts and marks the matching radio item selected,
        /// so the menu reflects a value set elsewhere.
        /// </summary>
        private void UpdateConfigSelection()
        {
            switch (ActiveChannel.DualDrivingPorts)
            {
                case AC_MiddleTierPublic.MTEnum.DualDrivePorts.P1P2:
                default:
                    DrivingPorts13.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DualDrivePorts.P1P3:
                    DrivingPorts13.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DualDrivePorts.P1P4:
                    DrivingPorts14.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DualDrivePorts.P2P3:
                    DrivingPorts23.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DualDrivePorts.P2P4:
                    DrivingPorts24.RadioSelected = true;
                    break;
            }
        }

        /// <summary>
        /// Update the local variables of the menu.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Radio state is synced from the channel before the base class updates its own values.
            UpdateConfigSelection();
            base.updateLocalVariables();
        }

        /// <summary>
        /// Subscribe events related to this menu.
        /// </summary>
        /// <param name="subscribe">True if is to subscribe events.</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes or unsubscribes first; the radio selection is refreshed
            // from the channel only on subscribe.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        /// <summary>
        /// Dispose of any dirty objects, especially eventhandlers.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal; the base then releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DrivingPorts13Separator = new ToolStripSeparator();
            this.DrivingPorts13 = new SubRMenuItem();
            this.DrivingPorts24 = new SubRMenuItem();
            this.DrivingPorts23 = new SubRMenuItem();
            this.DrivingPorts24Separator = new ToolStripSeparator();
            this.DrivingPorts14 = new SubRMenuItem();
            this.DrivingPorts23Separator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Dual Drive Ports";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.DrivingPorts13,
            this.DrivingPorts13Separator,
            this.DrivingPorts24,
            this.DrivingPorts24Separator,
            this.DrivingPorts23,
            this.DrivingPorts23Separator,
            this.DrivingPorts14});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 264);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // DrivingPorts13Separator
            // 
            this.DrivingPorts13Separator.Name = "DrivingPorts13Separator";
            this.DrivingPorts13Separator.Size = new System.Drawing.Size(196, 6);
            // 
            // DrivingPorts13
            // 
            this.DrivingPorts13.ActiveItem = false;
            this.DrivingPorts13.AutoSize = false;
            this.DrivingPorts13.HasAssociatedTable = false;
            this.DrivingPorts13.IsRadio = true;
            this.DrivingPorts13.Name = "DrivingPorts13";
            this.DrivingPorts13.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DrivingPorts13.ParamLabel = "1-3";
            this.DrivingPorts13.RadioGroupName = "DrivingPorts";
            this.DrivingPorts13.RadioSelected = true;
            this.DrivingPorts13.Rollover = false;
            this.DrivingPorts13.ShowChecked = false;
            this.DrivingPorts13.ShowHasSubMenu = false;
            this.DrivingPorts13.ShowRadio = true;
            this.DrivingPorts13.Size = new System.Drawing.Size(198, 58);
            this.DrivingPorts13.SubMenuName = null;
            this.DrivingPorts13.TableName = null;
            this.DrivingPorts13.Text = "1-3";
            this.DrivingPorts13.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DrivingPorts24
            // 
            this.DrivingPorts24.ActiveItem = false;
            this.DrivingPorts24.AutoSize = false;
            this.DrivingPorts24.HasAssociatedTable = false;
            this.DrivingPorts24.IsRadio = true;
            this.DrivingPorts24.Name = "DrivingPorts24";
            this.DrivingPorts24.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DrivingPorts24.ParamLabel = "2-4";
            this.DrivingPorts24.RadioGroupName = "DrivingPorts";
            this.DrivingPorts24.RadioSelected = false;
            this.DrivingPorts24.Rollover = false;
            this.DrivingPorts24.ShowChecked = false;
            this.DrivingPorts24.ShowHasSubMenu = false;
            this.DrivingPorts24.ShowRadio = true;
            this.DrivingPorts24.Size = new System.Drawing.Size(198, 58);
            this.DrivingPorts24.SubMenuName = null;
            this.DrivingPorts24.TableName = null;
            this.DrivingPorts24.Text = "2-4";
            this.DrivingPorts24.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DrivingPorts23
            // 
            this.DrivingPorts23.ActiveItem = false;
            this.DrivingPorts23.AutoSize = false;
            this.DrivingPorts23.HasAssociatedTable = false;
            this.DrivingPorts23.IsRadio = true;
            this.DrivingPorts23.Name = "DrivingPorts23";
            this.DrivingPorts23.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DrivingPorts23.ParamLabel = "2-3";
            this.DrivingPorts23.RadioGroupName = "DrivingPorts";
            this.DrivingPorts23.RadioSelected = false;
            this.DrivingPorts23.Rollover = false;
            this.DrivingPorts23.ShowChecked = false;
            this.DrivingPorts23.ShowHasSubMenu = false;
            this.DrivingPorts23.ShowRadio = true;
            this.DrivingPorts23.Size = new System.Drawing.Size(198, 58);
            this.DrivingPorts23.SubMenuName = null;
            this.DrivingPorts23.TableName = null;
            this.DrivingPorts23.Text = "2-3";
            this.DrivingPorts23.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DrivingPorts24Separator
            // 
            this.DrivingPorts24Separator.Name = "DrivingPorts24Separator";
            this.DrivingPorts24Separator.Size = new System.Drawing.Size(196, 6);
            // 
            // DrivingPorts14
            // 
            this.DrivingPorts14.ActiveItem = false;
            this.DrivingPorts14.AutoSize = false;
            this.DrivingPorts14.HasAssociatedTable = false;
            this.DrivingPorts14.IsRadio = true;
            this.DrivingPorts14.Name = "DrivingPorts14";
            this.DrivingPorts14.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DrivingPorts14.ParamLabel = "1-4";
            this.DrivingPorts14.RadioGroupName = "DrivingPorts";
            this.DrivingPorts14.RadioSelected = false;
            this.DrivingPorts14.Rollover = false;
            this.DrivingPorts14.ShowChecked = false;
            this.DrivingPorts14.ShowHasSubMenu = false;
            this.DrivingPorts14.ShowRadio = true;
            this.DrivingPorts14.Size = new System.Drawing.Size(198, 58);
            this.DrivingPorts14.SubMenuName = null;
            this.DrivingPorts14.TableName = null;
            this.DrivingPorts14.Text = "1-4";
            this.DrivingPorts14.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DrivingPorts23Separator
            // 
            this.DrivingPorts23Separator.Name = "DrivingPorts23Separator";
            this.DrivingPorts23Separator.Size = new System.Drawing.Size(196, 6);
            // 
            // ActiveSrcConfigMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ActiveSrcConfigMenu";
            this.Name = "ActiveSrcConfigMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Dual Drive Ports";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
