/*
 * Provides a menu that sets one internal source to Auto, Active or Inactive, choosing the source
 * by IntSourceNumber within ActiveChannel.InternalSrcControl. A radio click marks the matching
 * item, writes the new state to that source, sets SendCommit and returns to the previous menu. On
 * subscribe, updateLocalVariables rebuilds the title and radio selection before a handler is
 * attached to IsSrcStateChangedEvent. That handler re-syncs the radios whenever the source state
 * changes from outside this menu. IntSourceNumber must therefore be set before events are
 * subscribed, because every read and write indexes by it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using SolriFen;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class IntSrcStateMenu : BaseMenuControl
    {
        /// <summary>
        /// Index of the controlled source within ActiveChannel.InternalSrcControl, also used to
        /// build the menu title.
        /// </summary>
        MTEnum.IntSrcEnum intSourceNumber;

        private System.Windows.Forms.ToolStripSeparator intSourceStateAutoSeparator;
        private SubRMenuItem intSourceStateAuto;
        private SubRMenuItem intSourceStateActive;
        private SubRMenuItem intSourceStateInactive;
        private System.Windows.Forms.ToolStripSeparator intSourceStateSeparator;

        /// <summary>
        /// Property for getting the current Int. Src number for this instance of the menu
        /// </summary>
        public MTEnum.IntSrcEnum IntSourceNumber
        {
            get { return intSourceNumber; }
            set { intSourceNumber = value; }
        }

        System.ComponentModel.IContainer components = null;  // Required designer variable

        public IntSrcStateMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles a click on sub menu
        /// </summary>
        /// <param name="item">The item.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Only radio SubRMenuItems are handled here; every other item goes to the base
            // handler.
            if (item is SubRMenuItem && item.IsRadio)
            {
                try
                {
                    switch (item.Name)
                    {
                        case "intSourceStateAuto":
                            this.intSourceStateAuto.RadioSelected = true;
                            ActiveChannel.InternalSrcControl[this.intSourceNumber].IntSrcState = MTEnum.IntSrcStateEnum.Auto;
                            break;
                        case "intSourceStateActive":
                            this.intSourceStateActive.RadioSelected = true;
                            ActiveChannel.InternalSrcControl[this.intSourceNumber].IntSrcState = MTEnum.IntSrcStateEnum.Active;
                            break;
                        case "intSourceStateInactive":
                        // Any radio name other than Auto or Active is treated as Inactive.
                        default:
                            this.intSourceStateInactive.RadioSelected = true;
                            ActiveChannel.InternalSrcControl[this.intSourceNumber].IntSrcState = MTEnum.IntSrcStateEnum.Inactive;
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    //--- Log error in EventLog. 
                    WriteErrorToEventLog("Error in HandleSubClick.", ex);
                    // Unlike the write itself, the exception is logged and then rethrown; the
                    // finally block still runs as it propagates.
                    throw;
                }
                finally
                {
                    // Because this is in finally, a commit is requested and the menu closes even
                    // when the state write fails.
                    this.SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        /// <summary>
        /// Updates the Enabled state selection radio buttons here
        /// </summary>
        private void UpdateStateSelection()
        {
            // Mirrors the source's current state into the radio items. Any value other than Auto
            // or Active selects Inactive.
            switch (ActiveChannel.InternalSrcControl[this.intSourceNumber].IntSrcState)
            {
                case MTEnum.IntSrcStateEnum.Auto:
                    this.intSourceStateAuto.RadioSelected = true;
                    break;
                case MTEnum.IntSrcStateEnum.Active:
                    this.intSourceStateActive.RadioSelected = true;
                    break;
                case MTEnum.IntSrcStateEnum.Inactive:
                default:
                    this.intSourceStateInactive.RadioSelected = true;
                    break;
            }

        }

        /// <summary>
        /// Updates the menu title and the settings listed in the menu
        /// </summary>
        protected override void updateLocalVariables()
        {

            // Builds a one-based title from the enum's underlying value. For example, a value of 0
            // gives "Int. Src1 State".
            this.Title = "Int. Src" + (Convert.ToInt32(this.IntSourceNumber) + 1).ToString() + " State";
            // The radio selection is refreshed before the base class updates its own variables.
            UpdateStateSelection();
            base.updateLocalVariables();
        }

        /// <summary>
        /// Subscribes and unsubscribes events in this menu
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // The menu is synced once before the handler is attached, so the first display
                // does not wait for a change event.
                updateLocalVariables();
                ActiveChannel.InternalSrcControl.IsSrcStateChangedEvent += new EventHandler<InternalSrcEventArg<MTEnum.IntSrcStateEnum>>(InternalSrcControl_IsSrcStateChangedEvent);
            }
            else
            {
                // Removal works with a new delegate instance because delegates compare equal when
                // their target and method match.
                ActiveChannel.InternalSrcControl.IsSrcStateChangedEvent -= new EventHandler<InternalSrcEventArg<MTEnum.IntSrcStateEnum>>(InternalSrcControl_IsSrcStateChangedEvent);
            }
        }

        void InternalSrcControl_IsSrcStateChangedEvent(object sender, InternalSrcEventArg<AC_MiddleTierPublic.MTEnum.IntSrcStateEnum> e)
        {
            // The event arguments are unused; the current state is simply reread from the source.
            UpdateStateSelection();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.intSourceStateAutoSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.intSourceStateAuto = new SolriFen.MenuComponents.SubRMenuItem();
            this.intSourceStateActive = new SolriFen.MenuComponents.SubRMenuItem();
            this.intSourceStateInactive = new SolriFen.MenuComponents.SubRMenuItem();
            this.intSourceStateSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            this.menuTitleStrip.MenuTitle = "Int. Src State";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intSourceStateAuto,
            this.intSourceStateAutoSeparator,
            this.intSourceStateActive,
            this.intSourceStateSeparator,
            this.intSourceStateInactive});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 197);
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // intSourceStateAutoSeparator
            // 
            this.intSourceStateAutoSeparator.Name = "intSourceStateAutoSeparator";
            this.intSourceStateAutoSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // intSourceStateAuto
            // 
            this.intSourceStateAuto.ActiveItem = false;
            this.intSourceStateAuto.AutoSize = false;
            this.intSourceStateAuto.HasAssociatedTable = false;
            this.intSourceStateAuto.IsRadio = true;
            this.intSourceStateAuto.Name = "intSourceStateAuto";
            this.intSourceStateAuto.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSourceStateAuto.ParamLabel = "Auto";
            this.intSourceStateAuto.RadioGroupName = "SourceState";
            this.intSourceStateAuto.RadioSelected = true;
            this.intSourceStateAuto.Rollover = false;
            this.intSourceStateAuto.ShowChecked = false;
            this.intSourceStateAuto.ShowHasSubMenu = false;
            this.intSourceStateAuto.ShowRadio = true;
            this.intSourceStateAuto.Size = new System.Drawing.Size(198, 58);
            this.intSourceStateAuto.SubMenuName = null;
            this.intSourceStateAuto.TableName = null;
            this.intSourceStateAuto.Text = "Auto";
            this.intSourceStateAuto.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // intSourceStateActive
            // 
            this.intSourceStateActive.ActiveItem = false;
            this.intSourceStateActive.AutoSize = false;
            this.intSourceStateActive.HasAssociatedTable = false;
            this.intSourceStateActive.IsRadio = true;
            this.intSourceStateActive.Name = "intSourceStateActive";
            this.intSourceStateActive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSourceStateActive.ParamLabel = "Active";
            this.intSourceStateActive.RadioGroupName = "SourceState";
            this.intSourceStateActive.RadioSelected = false;
            this.intSourceStateActive.Rollover = false;
            this.intSourceStateActive.ShowChecked = false;
            this.intSourceStateActive.ShowHasSubMenu = false;
            this.intSourceStateActive.ShowRadio = true;
            this.intSourceStateActive.Size = new System.Drawing.Size(198, 58);
            this.intSourceStateActive.SubMenuName = null;
            this.intSourceStateActive.TableName = null;
            this.intSourceStateActive.Text = "Active";
            this.intSourceStateActive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // intSourceStateInactive
            // 
            this.intSourceStateInactive.ActiveItem = false;
            this.intSourceStateInactive.AutoSize = false;
            this.intSourceStateInactive.HasAssociatedTable = false;
            this.intSourceStateInactive.IsRadio = true;
            this.intSourceStateInactive.Name = "intSourceStateInactive";
            this.intSourceStateInactive.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.intSourceStateInactive.ParamLabel = "Inactive";
            this.intSourceStateInactive.RadioGroupName = "SourceState";
            this.intSourceStateInactive.RadioSelected = false;
            this.intSourceStateInactive.Rollover = false;
            this.intSourceStateInactive.ShowChecked = false;
            this.intSourceStateInactive.ShowHasSubMenu = false;
            this.intSourceStateInactive.ShowRadio = true;
            this.intSourceStateInactive.Size = new System.Drawing.Size(198, 58);
            this.intSourceStateInactive.SubMenuName = null;
            this.intSourceStateInactive.TableName = null;
            this.intSourceStateInactive.Text = "Inactive";
            this.intSourceStateInactive.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // intSourceStateSeparator
            // 
            this.intSourceStateSeparator.Name = "intSourceStateSeparator";
            this.intSourceStateSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // IntSrcStateMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "IntSrcStateMenu";
            this.Name = "IntSrcStateMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Int. Src State";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
