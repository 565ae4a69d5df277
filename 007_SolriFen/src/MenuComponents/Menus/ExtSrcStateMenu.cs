/*
 * Shows a three-choice radio menu for one external source's state and keeps it in step with the
 * channel's ExternalSrcControl. ExtSourceNumber picks which source is read and written.
 * HandleSubClick turns a radio click into an active flag and an RF flag, writes both to the
 * source, then sets SendCommit and returns to the previous menu. SubscribeEvents refreshes the
 * title and selection, then hooks the active-mode and RF-on change events so that outside changes
 * redraw the selection through UpdateStateSelection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class ExtSrcStateMenu : BaseMenuControl
    {
        private ToolStripSeparator extSrcStateActiveRFOnSeparator;
        private SubRMenuItem extSrcStateActiveRFOn;
        private SubRMenuItem extSrcStateActiveRFOff;
        private SubRMenuItem extSrcStateInactiveRFOff;
        private ToolStripSeparator extSrcStateActiveRFOffSeparator;
        /// <summary>
        /// Index into ActiveChannel.ExternalSrcControl for every read and write here. If it is
        /// never set it holds the enum's zero value, so it should be set before the menu
        /// subscribes.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ExtSrcEnum extSourceNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The items are laid out as Active/RF ON, Active/RF OFF and Inactive/RF OFF, each followed
        /// by a separator. All three share the "SourceState" radio group, and Active/RF ON starts
        /// selected until the first refresh reads the real state.
        /// </summary>
        private void InitializeComponent()
        {
            this.extSrcStateActiveRFOnSeparator = new ToolStripSeparator();
            this.extSrcStateActiveRFOn = new SubRMenuItem();
            this.extSrcStateActiveRFOff = new SubRMenuItem();
            this.extSrcStateInactiveRFOff = new SubRMenuItem();
            this.extSrcStateActiveRFOffSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ext. Src State";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.extSrcStateActiveRFOn,
            this.extSrcStateActiveRFOnSeparator,
            this.extSrcStateActiveRFOff,
            this.extSrcStateActiveRFOffSeparator,
            this.extSrcStateInactiveRFOff});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 197);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // extSrcStateActiveRFOnSeparator
            // 
            this.extSrcStateActiveRFOnSeparator.Name = "extSrcStateActiveRFOnSeparator";
            this.extSrcStateActiveRFOnSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // extSrcStateActiveRFOn
            // 
            this.extSrcStateActiveRFOn.ActiveItem = false;
            this.extSrcStateActiveRFOn.AutoSize = false;
            this.extSrcStateActiveRFOn.DoubleClickEnabled = true;
            this.extSrcStateActiveRFOn.HasAssociatedTable = false;
            this.extSrcStateActiveRFOn.IsRadio = true;
            this.extSrcStateActiveRFOn.Name = "extSrcStateActiveRFOn";
            this.extSrcStateActiveRFOn.Overflow = ToolStripItemOverflow.Never;
            this.extSrcStateActiveRFOn.ParamLabel = "Active / RF ON";
            this.extSrcStateActiveRFOn.RadioGroupName = "SourceState";
            this.extSrcStateActiveRFOn.RadioSelected = true;
            this.extSrcStateActiveRFOn.Rollover = false;
            this.extSrcStateActiveRFOn.ShowChecked = false;
            this.extSrcStateActiveRFOn.ShowHasSubMenu = false;
            this.extSrcStateActiveRFOn.ShowRadio = true;
            this.extSrcStateActiveRFOn.Size = new System.Drawing.Size(198, 58);
            this.extSrcStateActiveRFOn.SubMenuName = null;
            this.extSrcStateActiveRFOn.TableName = null;
            this.extSrcStateActiveRFOn.Text = "Active / RF ON";
            this.extSrcStateActiveRFOn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // extSrcStateActiveRFOff
            // 
            this.extSrcStateActiveRFOff.ActiveItem = false;
            this.extSrcStateActiveRFOff.AutoSize = false;
            this.extSrcStateActiveRFOff.DoubleClickEnabled = true;
            this.extSrcStateActiveRFOff.HasAssociatedTable = false;
            this.extSrcStateActiveRFOff.IsRadio = true;
            this.extSrcStateActiveRFOff.Name = "extSrcStateActiveRFOff";
            this.extSrcStateActiveRFOff.Overflow = ToolStripItemOverflow.Never;
            this.extSrcStateActiveRFOff.ParamLabel = "Active / RF OFF";
            this.extSrcStateActiveRFOff.RadioGroupName = "SourceState";
            this.extSrcStateActiveRFOff.RadioSelected = false;
            this.extSrcStateActiveRFOff.Rollover = false;
            this.extSrcStateActiveRFOff.ShowChecked = false;
            this.extSrcStateActiveRFOff.ShowHasSubMenu = false;
            this.extSrcStateActiveRFOff.ShowRadio = true;
            this.extSrcStateActiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrcStateActiveRFOff.SubMenuName = null;
            this.extSrcStateActiveRFOff.TableName = null;
            this.extSrcStateActiveRFOff.Text = "Active / RF OFF";
            this.extSrcStateActiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // extSrcStateInactiveRFOff
            // 
            this.extSrcStateInactiveRFOff.ActiveItem = false;
            this.extSrcStateInactiveRFOff.AutoSize = false;
            this.extSrcStateInactiveRFOff.DoubleClickEnabled = true;
            this.extSrcStateInactiveRFOff.HasAssociatedTable = false;
            this.extSrcStateInactiveRFOff.IsRadio = true;
            this.extSrcStateInactiveRFOff.Name = "extSrcStateInactiveRFOff";
            this.extSrcStateInactiveRFOff.Overflow = ToolStripItemOverflow.Never;
            this.extSrcStateInactiveRFOff.ParamLabel = "Inactive / RF OFF";
            this.extSrcStateInactiveRFOff.RadioGroupName = "SourceState";
            this.extSrcStateInactiveRFOff.RadioSelected = false;
            this.extSrcStateInactiveRFOff.Rollover = false;
            this.extSrcStateInactiveRFOff.ShowChecked = false;
            this.extSrcStateInactiveRFOff.ShowHasSubMenu = false;
            this.extSrcStateInactiveRFOff.ShowRadio = true;
            this.extSrcStateInactiveRFOff.Size = new System.Drawing.Size(198, 58);
            this.extSrcStateInactiveRFOff.SubMenuName = null;
            this.extSrcStateInactiveRFOff.TableName = null;
            this.extSrcStateInactiveRFOff.Text = "Inactive / RF OFF";
            this.extSrcStateInactiveRFOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // extSrcStateActiveRFOffSeparator
            // 
            this.extSrcStateActiveRFOffSeparator.Name = "extSrcStateActiveRFOffSeparator";
            this.extSrcStateActiveRFOffSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ExtSrcStateMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ExtSrcStateMenu";
            this.Name = "ExtSrcStateMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Ext. Src State";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        public AC_MiddleTierPublic.MTEnum.ExtSrcEnum ExtSourceNumber
        {
            get { return extSourceNumber; }
            set { this.extSourceNumber = value; }
        }

        private System.ComponentModel.IContainer components = null;

        //=============
        // Constructors
        //=============

        public ExtSrcStateMenu()
        {
            InitializeComponent();
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            SubRMenuItem curSubMenuItem;
            
            // Only radio sub-items are handled here; any other item goes to the base class.
            if (item is SubRMenuItem && item.IsRadio)
            {                
                try
                {
                    curSubMenuItem = (SubRMenuItem)item;
                    bool isActive, newRFOn;
                    string curSubMenuItemName;
                    curSubMenuItemName = curSubMenuItem.Name;
                    // Each case marks its item selected and picks the flag pair: Active/RF ON
                    // gives true/true, Active/RF OFF gives true/false. Any other name falls to the
                    // default, which marks Inactive/RF OFF and gives false/false.
                    switch (curSubMenuItemName)
                    {
                        case "extSrcStatectiveRFOff":
                            extSrcStateInactiveRFOff.RadioSelected = true;
                            isActive = false;
                            newRFOn = false;
                        break;
                        case "extSrcStateActiveRFOn":
                            extSrcStateActiveRFOn.RadioSelected = true;
                            isActive = true;
                            newRFOn = true;
                        break;
                        case "extSrcStateActiveRFOff":
                            extSrcStateActiveRFOff.RadioSelected = true;
                            isActive = true;
                            newRFOn = false;
                        break;
                        default:
                            extSrcStateInactiveRFOff.RadioSelected = true;
                            isActive = false;
                            newRFOn = false;
                        break;
                    }
                    ActiveChannel.ExternalSrcControl[extSourceNumber].IsActive = isActive;
                    ActiveChannel.ExternalSrcControl[extSourceNumber].IsRFOn = newRFOn;                                      
                }
                catch (Exception ex)
                {
                    // The error is logged and rethrown, but the finally block still runs, so the
                    // commit flag is set and the menu closes even when a write fails.
                    this.WriteErrorToEventLog("Error in ExtSrcStateMenu - HandleSubClick()", ex);
                    throw;
                }
                finally
                {
                    this.SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        private void UpdateStateSelection()
        {
            // An inactive source always shows Inactive/RF OFF, whatever its RF flag holds.
            if (ActiveChannel.ExternalSrcControl[extSourceNumber].IsActive == true)
            {
                if (ActiveChannel.ExternalSrcControl[extSourceNumber].IsRFOn == true)
                    extSrcStateActiveRFOn.RadioSelected = true;
                else
                    extSrcStateActiveRFOff.RadioSelected = true;
            }
            else
            {
                extSrcStateInactiveRFOff.RadioSelected = true;
            }
        }

        protected override void updateLocalVariables()
        {            
            // The source number is shown one-based with no space before it, so enum value 0 gives
            // "Ext. Src1 State".
            Title = "Ext. Src" + ((int)extSourceNumber + 1).ToString() + " State";
            UpdateStateSelection();
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Refreshing before the events are hooked makes the menu show the source's current
                // state as it opens.
                this.updateLocalVariables();
                ActiveChannel.ExternalSrcControl.IsActiveModeChangedEvent += new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_IsActiveModeChangedEvent);
                ActiveChannel.ExternalSrcControl.IsRFOnChangedEvent += new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_IsRFOnChangedEvent);
            }
            else
            {
                ActiveChannel.ExternalSrcControl.IsActiveModeChangedEvent -= new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_IsActiveModeChangedEvent);
                ActiveChannel.ExternalSrcControl.IsRFOnChangedEvent -= new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_IsRFOnChangedEvent);
            }
        }        

        /// <summary>
        /// Both handlers ignore the event data and re-read both flags for extSourceNumber.
        /// </summary>
        private void ExternalSrcControl_IsActiveModeChangedEvent(object sender, ExternalSrcEventArg<bool> e)
        {
            UpdateStateSelection();
        }

        private void ExternalSrcControl_IsRFOnChangedEvent(object sender, ExternalSrcEventArg<bool> e)
        {
            UpdateStateSelection();
        }
    }
}
